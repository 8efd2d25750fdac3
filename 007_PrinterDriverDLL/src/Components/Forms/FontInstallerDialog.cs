/*
 * Shows the fonts of a PrinterConfig in a list box and lets the user add a font file or remove the
 * selected entry. Each change edits InstalledFonts, saves the configuration at once and rebuilds
 * the list, so list positions always match positions in InstalledFonts.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PrinterDriverDLL.Components.Forms
{
    /// <summary>
    /// Lists the fonts of a printer configuration; a font file can be added or removed, and each
    /// change saves the configuration.
    /// </summary>
    public class FontInstallerDialog : Form
    {
        private readonly PrinterConfig _config;
        private readonly ListBox lstFonts = new ListBox();

        public FontInstallerDialog(PrinterConfig config)
        {
            _config = config;
            Text = "Fonts";
            ClientSize = new Size(420, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            lstFonts.SetBounds(10, 10, 300, 280);
            var cmdAdd = new Button { Text = "Add...", Bounds = new Rectangle(320, 10, 90, 26) };
            var cmdRemove = new Button { Text = "Remove", Bounds = new Rectangle(320, 42, 90, 26) };
            // Closes the dialog with OK; as the CancelButton it also answers Esc.
            var cmdClose = new Button { Text = "Close", Bounds = new Rectangle(320, 264, 90, 26), DialogResult = DialogResult.OK };
            cmdAdd.Click += (sender, e) =>
            {
                using (var dlg = new OpenFileDialog { Filter = "Fonts (*.ttf;*.otf)|*.ttf;*.otf|All files|*.*" })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        AddFont(dlg.FileName);
            };
            // SelectedIndex is -1 when nothing is selected, which RemoveFont ignores.
            cmdRemove.Click += (sender, e) => RemoveFont(lstFonts.SelectedIndex);
            Controls.AddRange(new Control[] { lstFonts, cmdAdd, cmdRemove, cmdClose });
            CancelButton = cmdClose;
            ShowFonts();
        }

        public void AddFont(string fontFile)
        {
            // The next number is the highest numeric Nr plus one, with non-numeric ones counting
            // as 0: Nrs "1", "3" and "x" give 4, and an empty list gives 1.
            int number = _config.InstalledFonts.Select(f => int.TryParse(f.Nr, out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            // The name is the file name without its extension; the full path is kept as Fontfile.
            _config.InstalledFonts.Add(new InstalledFontObj { Nr = number.ToString(), Fontname = Path.GetFileNameWithoutExtension(fontFile), Fontfile = fontFile });
            _config.SavePrinterConfig();
            ShowFonts();
        }

        public void RemoveFont(int index)
        {
            // An out-of-range index changes nothing and skips the save.
            if (index < 0 || index >= _config.InstalledFonts.Count)
                return;
            _config.InstalledFonts.RemoveAt(index);
            _config.SavePrinterConfig();
            ShowFonts();
        }

        private void ShowFonts()
        {
            lstFonts.Items.Clear();
            foreach (InstalledFontObj font in _config.InstalledFonts)
                lstFonts.Items.Add(font.Nr + ": " + font.Fontname + " (" + font.Fontfile + ")");
        }
    }
}
