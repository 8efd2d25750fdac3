/*
 * Tests the driver password dialog: it closes with OK for the password it was given or for the
 * master password kept in SettingsProxy, clears the field and stays open for any other text, and
 * closes with Cancel on Escape or on the cancel button. Open registers one accepted password
 * through AddPW and shows the dialog modeless, so each call returns at once and the test can read
 * Visible and DialogResult afterwards. The private text box, the buttons and the key handler are
 * reached through Priv.
 */
using System;
using System.Windows.Forms;
using PrinterDriverDLL.Components.Forms;
using PrinterDriverDLL.Components.Settings;
using Xunit;

namespace Tests
{
    public class DriverPasswordDialogTests
    {
        private static DriverPasswordDialog Open(string listed)
        {
            var dialog = new DriverPasswordDialog();
            dialog.AddPW(listed);
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void ListedPasswordWithOkClosesWithOk()
        {
            var dialog = Open("secret");
            Priv.Get<TextBox>(dialog, "txtPassword").Text = "secret";
            Priv.Get<Button>(dialog, "cmdOK").PerformClick();
            Assert.False(dialog.Visible);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }

        [Fact]
        public void MasterPasswordWithEnterClosesWithOk()
        {
            // MasterPassword sits in the SettingsProxy instance that every test shares, so finally
            // sets it back to null; otherwise "master" would still be accepted in later tests.
            SettingsProxy.GetInst().MasterPassword = "master";
            try
            {
                var dialog = Open("secret");
                Priv.Get<TextBox>(dialog, "txtPassword").Text = "master";
                Priv.Call(dialog, "PasswordDialogKeyDown", dialog, new KeyEventArgs(Keys.Return));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            finally
            {
                SettingsProxy.GetInst().MasterPassword = null;
            }
        }

        [Fact]
        public void WrongPasswordClearsTheFieldAndStaysOpen()
        {
            var dialog = Open("secret");
            var text = Priv.Get<TextBox>(dialog, "txtPassword");
            text.Text = "guess";
            Priv.Get<Button>(dialog, "cmdOK").PerformClick();
            Assert.True(dialog.Visible);
            Assert.Equal("", text.Text);
            dialog.Close();
        }

        [Fact]
        public void EscapeAndCancelCloseWithCancel()
        {
            var dialog = Open("secret");
            Priv.Call(dialog, "PasswordDialogKeyDown", dialog, new KeyEventArgs(Keys.Escape));
            Assert.False(dialog.Visible);
            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);

            // A second dialog, opened with an empty listed password, shows that cmdAbbrechen also
            // closes with Cancel.
            dialog = Open("");
            Priv.Get<Button>(dialog, "cmdAbbrechen").PerformClick();
            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
        }
    }
}
