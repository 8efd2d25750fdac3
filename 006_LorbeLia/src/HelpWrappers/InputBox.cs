/*
 * Builds a fixed modal form on every call, waits for OK or Cancel, and reads the text box before
 * the using block disposes the form. Enter clicks OK and Escape clicks Cancel through AcceptButton
 * and CancelButton. Closing the window from its title bar also gives a result other than OK, and
 * so gives "".
 */
using System.Drawing;
using System.Windows.Forms;

namespace LorbeLia.HelpWrappers
{
    /// <summary>
    /// Asks for one line of text. value is the text on OK and "" on Cancel.
    /// </summary>
    public static class InputBox
    {
        public static DialogResult ShowDialog(string title, string prompt, out string value)
        {
            using (var form = new Form { Text = title, ClientSize = new Size(320, 100), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MaximizeBox = false, MinimizeBox = false })
            {
                var label = new Label { Text = prompt, Location = new Point(10, 10), Size = new Size(300, 18) };
                var text = new TextBox { Location = new Point(10, 32), Size = new Size(300, 20) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 66), Size = new Size(75, 25) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 66), Size = new Size(75, 25) };
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog();
                // Read while the form still exists. Any result other than OK gives "" even when
                // text was typed.
                value = result == DialogResult.OK ? text.Text : "";
                return result;
            }
        }
    }
}
