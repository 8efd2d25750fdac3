/*
 * Shows a fixed-size modal picker with one row per character from three inclusive code ranges;
 * each row is the character followed by its U+ code. Choose reads the first character of the
 * selected row into SelectedChar and closes the dialog with OK. Cancel closes it without touching
 * SelectedChar.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace TorviNor.Others
{
    /// <summary>
    /// Character picker: lists Latin, Greek and Cyrillic characters; OK or a double-click chooses
    /// the selected one as SelectedChar.
    /// </summary>
    public class CharacterLookupForm : Form
    {
        private readonly ListBox lstCharacters = new ListBox();
        private readonly Button cmdOK = new Button();
        private readonly Button cmdCancel = new Button();

        /// <summary>
        /// Stays '\0' unless Choose has run, so it only means something when ShowDialog returned
        /// OK.
        /// </summary>
        public char SelectedChar { get; private set; }

        public CharacterLookupForm()
        {
            Text = "Characters";
            ClientSize = new System.Drawing.Size(260, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            lstCharacters.SetBounds(10, 10, 240, 270);
            lstCharacters.Font = new System.Drawing.Font(lstCharacters.Font.FontFamily, 12f);
            // Control characters and unassigned code points are skipped. A row for 0xE9 reads "é
            // U+00E9", four spaces then the code padded to four hex digits.
            foreach (int[] range in new[] { new[] { 0xA1, 0x17F }, new[] { 0x391, 0x3C9 }, new[] { 0x410, 0x44F } })
                for (int code = range[0]; code <= range[1]; code++)
                    if (!char.IsControl((char)code) && char.GetUnicodeCategory((char)code) != UnicodeCategory.OtherNotAssigned)
                        lstCharacters.Items.Add(((char)code) + "    U+" + code.ToString("X4"));
            // A double-click and OK share Choose, so both take the same path.
            lstCharacters.DoubleClick += (sender, e) => Choose();

            cmdOK.Text = "OK";
            cmdOK.SetBounds(90, 292, 75, 26);
            cmdOK.Click += (sender, e) => Choose();
            cmdCancel.Text = "Cancel";
            cmdCancel.SetBounds(175, 292, 75, 26);
            // Cancel needs no handler: when the form is shown modally, its DialogResult closes the
            // form.
            cmdCancel.DialogResult = DialogResult.Cancel;

            Controls.Add(lstCharacters);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        private void Choose()
        {
            // With no row selected, OK and a double-click leave the dialog open.
            if (lstCharacters.SelectedItem == null)
                return;
            // Index 0 is always the character itself. Every listed code lies below 0x10000, so one
            // char holds it.
            SelectedChar = lstCharacters.SelectedItem.ToString()[0];
            DialogResult = DialogResult.OK;
        }
    }
}
