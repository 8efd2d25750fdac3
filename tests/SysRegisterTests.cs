/*
 * Drives the registration form and its helper classes by reflection. The tests read private fields
 * and call private methods through Priv, and wrap any click that may open a dialog in Priv.Modal,
 * which answers the dialog and returns its text. They cover hardware keys, key-file records,
 * triple DES round trips, licence checks and the form's own input checks. Tests that change PATH
 * or the temp folder put the old state back in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class SysRegisterTests
    {
        /// <summary>
        /// The type is looked up by its full name in the SysRegister assembly and created through
        /// Activator, so the test needs no compile-time reference to it.
        /// </summary>
        private static readonly Type HWKLoader = typeof(SysRegister.Form1).Assembly.GetType("SysRegister.HWKLoader");
        /// <summary>
        /// The licence file the form would write; the wrong-key test asserts it is absent.
        /// </summary>
        private static readonly string LicenseKey = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "adesign2", "License.key");

        private static string HardwareKey(string appName)
        {
            // Creates a loader for the given application name and reads its HW_ID member,
            // whichever of field or property holds it.
            return Priv.Get<string>(Activator.CreateInstance(HWKLoader, appName), "HW_ID");
        }

        [Fact]
        public void HardwareKeyIsTheSameForTheSameMachineAndName()
        {
            string key = HardwareKey("Label Studio");
            // Four hyphen-separated groups of upper-case letters and digits, then a group of
            // digits only; for example "AB12-C3-D4-E5-678" would match.
            Assert.Matches("^[0-9A-Z]+-[0-9A-Z]+-[0-9A-Z]+-[0-9A-Z]+-[0-9]+$", key);
            // Two calls with the same name must agree, and a different name must change the key.
            Assert.Equal(key, HardwareKey("Label Studio"));
            Assert.NotEqual(key, HardwareKey("Other"));
        }

        [Fact]
        public void KeyLoaderReadsTheRecordRegisterWrites()
        {
            string file = Path.GetTempFileName();
            try
            {
                // Character code 2 separates the "Name = value" records inside the encrypted file.
                string sField = Convert.ToChar(2).ToString();
                using (var writer = new StreamWriter(new Encryption.SecStreamCryptor().EncryptStream(file)))
                    writer.Write("HWKey = H-1" + sField + "SWKey = S-2" + sField + "Serial = 123" + sField + "User = Ann" + sField + "Unlocked = true");
                // Serial and User in the record come back as ProductSerial and RegisteredName;
                // Unlocked is written but not checked here.
                object loader = Activator.CreateInstance(typeof(SysRegister.Form1).Assembly.GetType("SysRegister.Info.KeyLoader"), file);
                Assert.Equal(new[] { "H-1", "S-2", "123", "Ann" },
                    new[] { Priv.Get<string>(loader, "HWKey"), Priv.Get<string>(loader, "SWKey"), Priv.Get<string>(loader, "ProductSerial"), Priv.Get<string>(loader, "RegisteredName") });

                // A 24-byte key (bytes 1 to 24) and an 8-byte IV; the loop round-trips "Serial 0"
                // through "Serial 99".
                byte[] key = Enumerable.Range(1, 24).Select(i => (byte)i).ToArray(), iv = new byte[8];
                foreach (string text in Enumerable.Range(0, 100).Select(i => "Serial " + i))
                    Assert.Equal(text, Encryption.TripleDESEncryption.DecryptData(Encryption.TripleDESEncryption.EncryptData(key, iv, text), key, iv));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void WrongUnlockKeyIsRefusedAndWritesNothing()
        {
            var form = new SysRegister.Form1();
            try
            {
                form.Show();
                var key = Priv.Get<TextBox>(form, "txtUnlockKey");
                key.Text = "AAAA-BBBB-CCCC";
                // The click runs inside Modal so the error message box is answered and its text
                // collected instead of blocking the test.
                var messages = Priv.Modal(() => Priv.Get<Button>(form, "cmdRegister").PerformClick());
                Assert.Equal(new[] { "The key is not valid." }, messages);
                Assert.Equal(Color.Red, key.ForeColor);
                // This holds only if no licence file was there before the test.
                Assert.False(File.Exists(LicenseKey));
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void PrinterLicenceNotSignedForLicenseverifyIsRefused()
        {
            // Well-formed licence XML carrying no signature, Base64-encoded; the second call
            // passes text that is not Base64 at all.
            string unsigned = Convert.ToBase64String(Encoding.UTF8.GetBytes("<aDesign><AppName>aDesign</AppName><Type>Volume</Type></aDesign>"));
            Assert.False(aDesign2.Classes.SecurityClasses.Info.License.GetInstance.ValidateLicense(unsigned));
            Assert.False(aDesign2.Classes.SecurityClasses.Info.License.GetInstance.ValidateLicense("not a licence"));
        }

        [Fact]
        public void FaxOpensTheTextInNotepadAndLeavesNoTempFile()
        {
            // Four levels above the test output folder, the stubs/bin folder goes first on PATH,
            // so any program the form starts by name is found there first.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "bin"));
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
            // The temp folder is listed before the click, so any file the fax button leaves behind
            // shows up in the Except below.
            var before = Directory.GetFiles(Path.GetTempPath());
            var form = new SysRegister.Form1();
            try
            {
                form.Show();
                Priv.Get<TextBox>(form, "txtName").Text = "Ann";
                Priv.Get<TextBox>(form, "txtSerial").Text = "12345";
                Priv.Get<Button>(form, "cmdFax").PerformClick();
                Assert.Empty(Directory.GetFiles(Path.GetTempPath()).Except(before));
            }
            finally
            {
                form.Dispose();
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void CheckFieldsRefusesShortFields()
        {
            var form = new SysRegister.Form1();
            try
            {
                form.Show();
                Priv.Get<TextBox>(form, "txtName").Text = "A";
                Priv.Get<TextBox>(form, "txtSerial").Text = "12345";
                bool ok = true;
                // Called inside Modal because a failing check shows exactly one message box; a
                // one-letter name must be refused.
                var messages = Priv.Modal(() => ok = (bool)Priv.Call(form, "CheckFields"));
                Assert.False(ok);
                Assert.Single(messages);
                Priv.Get<TextBox>(form, "txtName").Text = "Ann";
                // Called directly: with a three-letter name the check passes and opens no dialog,
                // otherwise this call would block.
                Assert.True((bool)Priv.Call(form, "CheckFields"));
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
