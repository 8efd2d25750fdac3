using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorbeLia;
using LorbeLia.HelpWrappers;
using LorbeLia.PrinterModels;
using PrinterDriverDLL;
using PrinterDriverDLL.Components.Settings;
using PrinterDriverDLL.Picturebox;
using Xunit;

namespace Tests
{
    public class PDMLIPrintFormTests : PrinterDialogTests<NWIMMLIPD>
    {
        public PDMLIPrintFormTests() : base("NW-IM", "tabControl")
        {
        }

        private void Open()
        {
            _form = new PDMLIPrintForm(_driver);
            Priv.Modal(() => _form.Show());
        }

        /// <summary>
        /// Edits a row of a settings list as a user does: a click opens its box, the new value goes
        /// in, the box loses the focus. Returns the messages shown.
        /// </summary>
        private static System.Collections.Generic.List<string> Edit(EditableProperties list, string description, string value)
        {
            // Single throws unless exactly one row carries that description.
            ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => i.Text == description);
            list.SelectedItems.Clear();
            return Priv.Modal(() =>
            {
                list.BeginEdit(item);
                // BeginEdit shows either a drop-down or a text box for the row; the value goes
                // into whichever one is visible, and its lost-focus handler commits the value.
                // When neither is visible, as for an array row, nothing is typed and only the
                // opening of the edit takes effect.
                if (list.ComboBox.Visible)
                {
                    list.ComboBox.SelectedItem = value;
                    Priv.Call(list.ComboBox, "OnLostFocus", EventArgs.Empty);
                }
                else if (list.EditBox.Visible)
                {
                    list.EditBox.Text = value;
                    Priv.Call(list.EditBox, "OnLostFocus", EventArgs.Empty);
                }
            });
        }

        private byte[] Value(string key) => _standIn.Printer.Configuration[key].Value;

        [Fact]
        public void StatusShowsPendingErrorsAndClearsThem()
        {
            _driver.SendSequence(_driver.CreateSequence("J,Missing,0"));
            Open();
            Assert.Equal("FWA1.24B", C<Label>("lbStFirmwareVersion").Text);
            Assert.Equal("Error - Error", C<Label>("lblStatus").Text);
            Assert.Equal("Format not found: Missing", C<TextBox>("txtPendingErrors").Text);
            Click("btnClearErrors");
            Assert.Empty(_standIn.Printer.Errors);
            Assert.Equal("", C<TextBox>("txtPendingErrors").Text);
        }

        [Fact]
        public void PostviewPerHeadIsShownAndSaved()
        {
            _driver.SendSequence(_driver.CreateSequence("J,Box,0"));
            _driver.SendSequence("C20");
            Open();
            Assert.Equal(2, C<ComboBox>("cbHead").Items.Count);
            SelectTab(1);
            Priv.Modal(() => C<ComboBox>("cbHead").SelectedIndex = 1);
            var picture = (Bitmap)C<ScalablePictureBox>("picPostView").Picture;
            // Takes the first non-blank row of head 1's postview; its index in the list is the
            // pixel row y.
            byte[] row = _standIn.Printer.Postviews[1].First(r => r.Any(b => b != 0));
            int y = _standIn.Printer.Postviews[1].IndexOf(row);
            // Each row packs 640 pixels into 80 bytes with the most significant bit first. Pixel i
            // sits in byte i/8 under the mask 0x80 >> (i%8), so pixel 10 is in byte 1 under mask
            // 0x20. x is the first set pixel, and that pixel must be drawn black.
            int x = Enumerable.Range(0, 640).First(i => (row[i / 8] & (0x80 >> (i % 8))) != 0);
            Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(x, y).ToArgb());
            // The byte sums of the two heads' non-blank rows must differ, so showing head 1 cannot
            // pass by drawing head 0's image.
            Assert.NotEqual(_standIn.Printer.Postviews[0].Where(r => r.Any(b => b != 0)).Select(r => r.Sum(b => b)), _standIn.Printer.Postviews[1].Where(r => r.Any(b => b != 0)).Select(r => r.Sum(b => b)));
            string saved = Priv.InDialogFolder(() => Click("cmdSaveBmp", "Save"));
            Assert.StartsWith("Box_", Path.GetFileName(saved));
        }

        [Fact]
        public void FormatsLoadPrintTestTriggerStopDeleteAndSave()
        {
            _driver.CurrentFormat = "Crate";
            Open();
            SelectTab(2);
            var formats = C<ListBox>("lstFormats");
            formats.SelectedIndex = 0;
            Click("cmdLoadPrintFormat", "OK");
            Assert.Equal("Box", _standIn.Printer.CurrentFormat);
            Assert.True(C<Button>("btnPrint").Enabled);
            Assert.Equal("Box", _driver.CurrentFormat);
            Click("btnTriggerPrint");
            Assert.Equal("1", C<Label>("lbStCount").Text);
            Click("btnTestPrint");
            Assert.Equal(2, _standIn.Printer.PrintCount);
            Click("btnPrint");
            Assert.True(_standIn.Printer.Printing);
            Assert.Equal("Box", _standIn.Printer.CurrentFormat);
            Click("cmdStop");
            Assert.False(_standIn.Printer.Printing);
            string saved = Priv.InDialogFolder(() => Click("cmdSavePrintFormat", "Save"));
            Assert.Equal(_standIn.Printer.Formats["Box"], File.ReadAllBytes(saved));
            Click("cmdDeletePrintFormat", "Yes");
            Assert.Equal(new[] { "Crate" }, _standIn.Printer.Formats.Keys);
        }

        [Fact]
        public void SettingsKeysAreReadEditedAndSaved()
        {
            // The stored bytes 0 and 30 must appear in the list as 2.5 and be written back
            // unchanged when 2.5 is entered again.
            _standIn.Printer.Configuration["PRE_FEED"].Value = new byte[] { 0, 30 };
            Open();
            SelectTab(3);
            var list = C<EditableProperties>("lvEdit");
            Assert.Equal("2.5", list.Items.Cast<ListViewItem>().Single(i => i.Text == "Pre feed").SubItems[1].Text);
            Edit(list, "Pre feed", "2.5");
            Edit(list, "Speed", "200");
            Edit(list, "Direction", "On");
            Edit(list, "Data input format", "EPL");
            Click("cmdSpeichern");
            // Numbers are stored as two big-endian bytes, so 200 becomes 0 and 200. On becomes the
            // single byte 1, and text becomes its ASCII bytes followed by a zero.
            Assert.Equal(new byte[] { 0, 200 }, Value("SPEED"));
            Assert.Equal(new byte[] { 0, 30 }, Value("PRE_FEED"));
            Assert.Equal(new byte[] { 1 }, Value("DIRECTION"));
            Assert.Equal(new byte[] { (byte)'E', (byte)'P', (byte)'L', 0 }, Value("DATA_INPUT_FORMAT"));

            // Tab 2 of the inner tab control is the expert tab. The driver's Password is given as
            // the reply to its prompt, and the expert rows, such as the network address, then join
            // the list.
            Priv.Modal(() => C<TabControl>("tabControl1").SelectedIndex = 2, "secret");
            Edit(list, "Network ip", "127.0.0.2");
            Edit(list, "Printer name", "Line 2");
            Click("cmdSpeichern");
            // The dotted address is stored as its four octets, and the printer name as UTF-8
            // followed by a zero.
            Assert.Equal(new byte[] { 127, 0, 0, 2 }, Value("NETWORK_IP"));
            Assert.Equal("Line 2\0", System.Text.Encoding.UTF8.GetString(Value("PRINTER_NAME")));

            // Editing the array row with an empty value opens the second list, whose rows are the
            // elements of the array; the row ending in _2 is the second element.
            Edit(list, "Head offsets", "");
            var array = C<EditableProperties>("lvEditArray");
            Assert.True(array.Visible);
            Edit(array, "Head offsets_2", "30");
            Click("cmdSpeichern");
            // Save is clicked twice. The expected bytes keep 10 in the first element, which was
            // not edited, and hold 30 in the second, each element as two big-endian bytes.
            Click("cmdSpeichern");
            Assert.Equal(new byte[] { 0, 10, 0, 30 }, Value("HEAD_OFFSETS"));
        }

        [Fact]
        public void ValueOutOfRangeOrTypeIsRefusedAndARestartAnnounced()
        {
            Open();
            SelectTab(3);
            var list = C<EditableProperties>("lvEdit");
            // A value above the range and a value that is not a number both give the same range
            // message, and neither is stored.
            Assert.Equal(new[] { "The value is out of range: 50 to 300 mm/s." }, Edit(list, "Speed", "400"));
            Assert.Equal(new[] { "The value is out of range: 50 to 300 mm/s." }, Edit(list, "Speed", "fast"));
            Assert.Equal(new[] { "Restart the printer for the change to take effect." }, Edit(list, "Resolution", "600"));
            Click("cmdSpeichern");
            // Speed keeps its stored 150. Resolution 600 is stored as 2 and 88, since 2*256+88 =
            // 600.
            Assert.Equal(new byte[] { 0, 150 }, Value("SPEED"));
            Assert.Equal(new byte[] { 2, 88 }, Value("RESOLUTION"));
        }

        [Fact]
        public void ExpertTabNeedsTheManagementPassword()
        {
            Open();
            SelectTab(3);
            var tabs = C<TabControl>("tabControl1");
            // A wrong password, with ESC as the next reply, keeps the expert tab closed, so its
            // rows stay out of the list.
            Priv.Modal(() => tabs.SelectedIndex = 2, "wrong", "ESC");
            Assert.DoesNotContain(C<EditableProperties>("lvEdit").Items.Cast<ListViewItem>(), i => i.Text == "Network ip");
            Priv.Modal(() => tabs.SelectedIndex = 0);
            Priv.Modal(() => tabs.SelectedIndex = 2, "secret");
            Assert.Contains(C<EditableProperties>("lvEdit").Items.Cast<ListViewItem>(), i => i.Text == "Network ip");
        }

        [Fact]
        public void PrintFormatParametersAreSavedInTheDocumentSettings()
        {
            // SettingsProxy hands out a shared instance, so the list set here is cleared in
            // finally to keep it from reaching other tests.
            var proxy = SettingsProxy.GetInst();
            proxy.AdvancedLabelProperties_InDoc = new System.Collections.Generic.List<PrinterDriver.strucAdvancedLabelProperties>
            {
                new PrinterDriver.strucAdvancedLabelProperties { Key = "DARKNESS", Name = "Darkness", Value = "5", Max = 10, Default = "5" },
                new PrinterDriver.strucAdvancedLabelProperties { Key = "MIRROR", Name = "Mirror", Value = "0", Max = 1, Default = "0" },
                new PrinterDriver.strucAdvancedLabelProperties { Key = "TEXT", Name = "Label text", Value = "A1", Alphanumeric = true, Max = 20 }
            };
            string settings = "/home/share/formatconverter/Config/DriverSettings.xml";
            try
            {
                Open();
                SelectTab(3);
                // Inner tab 1 is chosen, then the main tab is left and entered again, after which
                // the list shows these three parameters.
                Priv.Modal(() => C<TabControl>("tabControl1").SelectedIndex = 1);
                SelectTab(0);
                SelectTab(3);
                // Darkness 15 is above its maximum of 10 and gives exactly one message; 7 is then
                // entered within the range.
                Assert.Single(Edit(C<EditableProperties>("lvEdit"), "Darkness", "15"));
                Edit(C<EditableProperties>("lvEdit"), "Darkness", "7");
                Assert.Empty(Edit(C<EditableProperties>("lvEdit"), "Mirror", "On"));
                Assert.Empty(Edit(C<EditableProperties>("lvEdit"), "Label text", "B2"));
                Click("cmdSpeichern");
                // The save writes the values back in list order (Darkness 7, Mirror On as 1, the
                // text B2) and creates the settings file.
                Assert.Equal(new[] { "7", "1", "B2" }, proxy.AdvancedLabelProperties_InDoc.Select(p => p.Value));
                Assert.True(File.Exists(settings));
            }
            finally
            {
                proxy.AdvancedLabelProperties_InDoc = null;
                File.Delete(settings);
            }
        }

        [Fact]
        public void PrinterClockIsSetFromThePC()
        {
            _standIn.Printer.ClockOffset = TimeSpan.FromDays(-3);
            var sent = new System.Collections.Generic.List<string>();
            _standIn.Printer.Log = sent.Add;
            var before = _standIn.Printer.Properties.ToList();
            Open();
            SelectTab(4, "master");
            // Moving the clock to one day behind after the dialog has read it shows whether a save
            // would write the earlier reading back.
            _standIn.Printer.ClockOffset = TimeSpan.FromDays(-1);
            Click("cmdSpeichern");
            Priv.Call(_form, "NWPrinterForm_KeyDown", _form, new KeyEventArgs(Keys.Return));
            // Without the PC date and time buttons, neither the save button nor Enter sends a
            // clock command or changes a property, and the one-day offset remains.
            Assert.DoesNotContain(sent, c => c.Contains("CLK,"));
            Assert.Equal(before, _standIn.Printer.Properties.ToList());
            Assert.InRange(_standIn.Printer.ClockOffset.TotalDays, -1.01, -0.99);
            Click("cmdPCDate");
            Click("cmdPCTime");
            Click("cmdSpeichern");
            // Taking the date and time from the PC and then saving brings the printer clock within
            // two minutes of the PC.
            Assert.InRange(_standIn.Printer.ClockOffset.TotalMinutes, -2, 2);
        }

        [Fact]
        public void SaveOrEnterBeforeTheSettingsAreReadChangesNothing()
        {
            _standIn.Printer.ClockOffset = TimeSpan.FromDays(-3);
            var before = _standIn.Printer.Properties.ToList();
            Open();
            // Before any settings tab has been shown, save and Enter change no property and leave
            // the three-day offset in place.
            Click("cmdSpeichern");
            Priv.Call(_form, "NWPrinterForm_KeyDown", _form, new KeyEventArgs(Keys.Return));
            Assert.Equal(before, _standIn.Printer.Properties.ToList());
            Assert.InRange(_standIn.Printer.ClockOffset.TotalDays, -3.01, -2.99);
        }

        [Fact]
        public void FirmwareUpdateUploadsWithProgress()
        {
            string firmware = Path.Combine(_standIn.Folder, "update.fwa");
            // The firmware file holds 10000 bytes, each equal to its index modulo 256.
            File.WriteAllBytes(firmware, Enumerable.Range(0, 10000).Select(i => (byte)i).ToArray());
            Open();
            SelectTab(4, "master");
            var progress = new System.Collections.Generic.List<int>();
            _driver.Api.OnProgress += (sender, caption, total, done) => progress.Add(done);
            var messages = new System.Collections.Generic.List<string>();
            Priv.InDialogFolder(() => messages = Priv.Modal(() => Priv.Call(_form, "btnFirmwareUpdate_Click", _form, EventArgs.Empty), firmware, "OK", "OK"));
            Assert.Equal(10000, _standIn.Printer.FirmwareInstalled);
            Assert.Contains("The firmware has been updated.", messages);
            // The upload advances in steps of 4096 bytes: 4096, then 8192, then the last 1808
            // bytes reach 10000, and 10000 is reported once more at the end.
            Assert.Equal(new[] { 4096, 8192, 10000, 10000 }, progress);
            Assert.NotNull(C<WaitMessage>("_printerProgress"));
        }

        [Fact]
        public void FontsAndFactoryDefaults()
        {
            _standIn.Printer.Properties["PrintSpeed"] = 333;
            Open();
            SelectTab(4, "master");
            Assert.Contains("Fonts", Click("cmdFonts", "Close"));
            C<CheckBox>("cbSetupParameter").Checked = true;
            C<CheckBox>("cbDeleteAllFormats").Checked = true;
            // With both boxes ticked, resetting to defaults returns the print speed from 333 to
            // 200 and removes every format.
            Click("cmdSetDefault", "OK");
            Assert.Equal(200, _standIn.Printer.Properties["PrintSpeed"]);
            Assert.Empty(_standIn.Printer.Formats);
        }

        [Fact]
        public void OfflineViewWhenThePrinterIsNotThere()
        {
            _standIn.Printer.Stop();
            _driver.DestroyConnection();
            Open();
            Assert.EndsWith(" (Offline)", _form.Text);
            // Without a printer, the format label shows three dashes.
            Assert.Equal("---", C<Label>("lbStFormat").Text);
        }

        [Fact]
        public void Int8AndUint8Encodings()
        {
            Open();
            var int8 = (EditableProperties.strucColumnInfo)Priv.Call(_form, "GetColumnInfo", "OFFSET_ROTATION");
            Assert.Equal(127u, int8.Max);
            bool invalid = false;
            var args = new object[] { int8, "-5", invalid };
            // Signed 8-bit values use two's complement, so -5 is stored as 256 - 5 = 251, which is
            // 0xFB.
            Assert.Equal(new byte[] { 0xFB }, (byte[])Priv.Call(_form, "GetBytesFromString", args));
            var uint8 = (EditableProperties.strucColumnInfo)Priv.Call(_form, "GetColumnInfo", "SERIAL_STOP");
            Assert.Equal("1", uint8.Default);
            var int32Vector = new EditableProperties.strucColumnInfo { Type = "int32", IsVector = true };
            // An int32 vector is read four big-endian bytes at a time: 00 00 00 01 is 1 and FF FF
            // FF FE is -2, and the values are joined with a comma.
            Assert.Equal("1,-2", Priv.Call(_form, "GetStringFromBytes", int32Vector, new byte[] { 0, 0, 0, 1, 0xFF, 0xFF, 0xFF, 0xFE }));
        }
    }
}
