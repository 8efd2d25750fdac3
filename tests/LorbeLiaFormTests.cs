using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorbeLia;
using LorbeLia.PrinterModels;
using PrinterDriverDLL;
using PrinterDriverDLL.Components.Settings;
using PrinterDriverDLL.Picturebox;
using Xunit;

namespace Tests
{
    public class LorbeLiaFormTests : PrinterDialogTests<NWPrinterDriver>
    {
        public LorbeLiaFormTests() : base("NW-CM", "tabControlNG")
        {
        }

        /// <summary>
        /// Show runs inside Priv.Modal so that replies can answer any dialog the form raises while
        /// opening. Action picks what the form does first; TransferCommonVariablesToPrinter, for
        /// example, opens on the common variables tab.
        /// </summary>
        private void Open(PrinterDriver.PrinterAction action = PrinterDriver.PrinterAction.ShowPrinterDialog, params string[] replies)
        {
            _form = new LorbeLiaForm(_driver) { Action = action };
            Priv.Modal(() => _form.Show(), replies);
        }

        /// <summary>Drops the driver settings held in memory, as the end of a run of the host does.</summary>
        private static void ForgetSettings()
        {
            // The private static _instance field is set to null, dropping the SettingsProxy held
            // in memory. Any setting that survives must then come from what was saved.
            typeof(SettingsProxy).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>Opens the dialog again in a new run of a host that keeps the printer settings.</summary>
        private void OpenInANewRun()
        {
            ForgetSettings();
            // This must follow ForgetSettings, or the flag would be set on the instance that was
            // just dropped and the new run would not read the stored printer settings.
            SettingsProxy.GetInst().SavePrinterSettings = true;
            _form.Dispose();
            Open();
        }

        [Fact]
        public void StatusTabShowsThePrinterStatus()
        {
            Open();
            Assert.Equal("FWA1.24B", C<Label>("lbStFirmwareVersion").Text);
            Assert.Equal("English", C<Label>("lbStLanguage").Text);
            Assert.Equal("No error", C<TextBox>("txtStError").Text);
            Assert.Equal("Ready", C<Label>("lblStatus").Text);
        }

        [Fact]
        public void PostviewShowsTheLastPrintAndPreviewAStoredFormat()
        {
            _driver.SendSequence(_driver.CreateSequence("I,Crate,1"));
            _driver.SendSequence("C20");
            Open();
            SelectTab(1);
            var postview = (Bitmap)C<ScalablePictureBox>("picPostView").Picture;
            Assert.Equal(new Size(640, 100), postview.Size);
            Assert.Equal((postview.GetPixel(0, 0).GetBrightness() < 0.5f), (_standIn.Printer.Postview[0][0] & 0x80) != 0);

            // "Save" answers the save dialog, and InDialogFolder returns the path of the file
            // written.
            string saved = Priv.InDialogFolder(() => Click("cmdSaveBmp", "Save"));
            Assert.EndsWith(".bmp", saved);
            _form.Dispose();

            // With firmware FWA1.20B the test expects tab 1 to be titled Preview and to show the
            // format chosen on tab 2 instead of the last print.
            _standIn.Printer.Firmware = "FWA1.20B";
            Open();
            SelectTab(2);
            C<ListBox>("lstFormats").SelectedIndex = 0;
            SelectTab(1);
            Assert.Equal("Preview", C<TabControl>("tabControlNG").TabPages[1].Text);
            Assert.NotNull(C<ScalablePictureBox>("picPostView").Picture);
            // The picture box must hold the very image kept in the form's private _postViewImage,
            // not a copy.
            Assert.Same(C<ScalablePictureBox>("picPostView").Picture, C<Image>("_postViewImage"));
        }

        [Fact]
        public void FormatsLoadPrintTriggerTestStopAndDelete()
        {
            Open();
            SelectTab(2);
            var formats = C<ListBox>("lstFormats");
            Assert.Equal(new[] { "001: Box", "002: Crate" }, formats.Items.Cast<string>());
            formats.SelectedIndex = 1;
            Click("cmdLoadPrintFormat");
            Assert.Equal("Crate", _standIn.Printer.CurrentFormat);
            Assert.True(_standIn.Printer.Printing);
            Assert.True(C<Button>("btnPrint").Enabled);
            Click("btnTriggerPrint");
            // The trigger prints once, and the test print adds a second, so PrintCount is 2.
            Assert.Equal("1", C<Label>("lbStCount").Text);
            Click("btnTestPrint");
            Assert.Equal(2, _standIn.Printer.PrintCount);
            Click("btnPrint");
            Assert.True(_standIn.Printer.Printing);
            Click("cmdStop");
            Assert.False(_standIn.Printer.Printing);
            formats.ClearSelected();
            formats.SelectedIndex = 0;
            // "Yes" confirms the deletion. The remaining format is then numbered again from 001.
            Click("cmdDeletePrintFormat", "Yes");
            Assert.Equal(new[] { "Crate" }, _standIn.Printer.Formats.Keys);
            Assert.Equal(new[] { "001: Crate" }, formats.Items.Cast<string>());
        }

        [Fact]
        public void SendRsFieldSendsTheEnteredText()
        {
            Open();
            SelectTab(2);
            // "LOT42" is the text typed into the prompt that btnSendRS opens.
            Click("btnSendRS", "LOT42");
            Assert.Equal("LOT42", _standIn.Printer.RsField);
        }

        [Fact]
        public void PrinterSettingsAreReadAndSavedBehindThePassword()
        {
            _standIn.Printer.Properties["PrintCycle"] = 5;
            // Language 3 on the printer is expected to show as Spanish.
            _standIn.Printer.Properties["Language"] = 3;
            Open();
            // A wrong password followed by ESC leaves the selection on tab 0.
            SelectTab(3, "wrong", "ESC");
            Assert.Equal(0, C<TabControl>("tabControlNG").SelectedIndex);

            SelectTab(3, "secret");
            Assert.Equal(5, C<NumericUpDown>("nmPrintCycle").Value);
            Assert.Equal("Spanish", C<ComboBox>("cmbLanguage").Text);
            C<NumericUpDown>("nmPrintSpeed").Value = 300;
            C<NumericUpDown>("nmDensity").Value = 80;
            C<ComboBox>("cmbLanguage").SelectedIndex = 4;
            Click("cmdSpeichern");
            // Density 80 on the form is expected to reach the printer as 7. Speed 300, language
            // index 4 and the unchanged print cycle 5 arrive as set.
            Assert.Equal(new[] { 300, 7, 4, 5 }, new[] { "PrintSpeed", "Density", "Language", "PrintCycle" }.Select(k => _standIn.Printer.Properties[k]));
        }

        [Fact]
        public void AdvancedSettingsAreReadAndSaved()
        {
            var proxy = SettingsProxy.GetInst();
            proxy.SavePrinterSettings = true;
            try
            {
                Open();
                SelectTab(3, "secret");
                // Once "master" is given for tab 5, tab 4 opens without another prompt.
                SelectTab(5, "master");
                SelectTab(4);
                Assert.Equal(500, C<NumericUpDown>("nmMechanicalLength").Value);
                C<NumericUpDown>("nmMechanicalLength").Value = 800;
                C<CheckBox>("cbSaveInPrinterMemory").Checked = true;
                Click("cmdSpeichern");
                Assert.Equal(800, _standIn.Printer.Properties["MechanicalLength"]);
                // The proxy keeps the flag as the string "true", not as a bool.
                Assert.Equal("true", proxy.SaveInPrinterMemory);
                OpenInANewRun();
                Assert.True(C<CheckBox>("cbSaveInPrinterMemory").Checked);

                SelectTab(3, "secret");
                C<CheckBox>("cbSaveInPrinterMemory").Checked = false;
                _standIn.Printer.Stop();
                SelectTab(0);
                Assert.True(C<CheckBox>("cbSaveInPrinterMemory").Checked);
                OpenInANewRun();
                Assert.EndsWith(" (Offline)", _form.Text);
                Assert.True(C<CheckBox>("cbSaveInPrinterMemory").Checked);
            }
            finally
            {
                File.Delete(Path.Combine("/home/share/formatconverter/Config", "DriverSettings.xml"));
                // _driver is turned into a file name through its string form, matching the
                // per-printer configuration that SavePrinterSettings wrote.
                File.Delete(Path.Combine("/home/share/formatconverter/Config", _driver + ".xml"));
                ForgetSettings();
            }
        }

        [Fact]
        public void CommonVariablesBatchOffsetAuditAndDateTablesAreSaved()
        {
            _standIn.Printer.CommonVariables[2] = "before";
            _driver.SetAuditCode(new[] { "AC", "Line 1", "Cust-A", "S" });
            Open();
            SelectTab(4, "master");
            // Saving before tab 5 was ever shown must leave the printer's common variable and
            // audit code as they were.
            Click("cmdSpeichern");
            Assert.Equal(new[] { "before", "Cust-A" }, new[] { _standIn.Printer.CommonVariables[2], _standIn.Printer.AuditCode[1] });
            SelectTab(5);
            Assert.Equal("before", C<TextBox>("txtCommonVariable2").Text);
            Assert.Equal("Cust-A", C<TextBox>("txtAuditCustomer").Text);
            Assert.Equal("M1", C<TextBox>("tmes0").Text);
            C<TextBox>("txtCommonVariable1").Text = "Lot 7";
            C<ComboBox>("cboSevenDay").SelectedIndex = 2;
            C<NumericUpDown>("nmSevenDayHour").Value = 6;
            C<NumericUpDown>("nmTimeOffsetHour").Value = 3;
            C<NumericUpDown>("nmTimeOffsetMinute").Value = 15;
            C<TextBox>("txtAuditLine").Text = "L1";
            C<TextBox>("txtAuditSite").Text = "Köln";
            C<TextBox>("tdia0").Text = "Mo";
            C<TextBox>("tmes11").Text = "De";
            Click("cmdSpeichern");
            var printer = _standIn.Printer;
            Assert.Equal("Lot 7", printer.CommonVariables[1]);
            // Seven-day index 2 and hour 6 are sent as "2" and "6", and the last field stays "0".
            Assert.Equal(new[] { "2", "6", "0" }, printer.SevenDayBatch);
            Assert.Equal(new[] { "3", "15" }, printer.TimeOffset);
            // Only three audit fields reach the printer: the edited line and site, with the
            // customer carried over from SetAuditCode.
            Assert.Equal(new[] { "L1", "Cust-A", "Köln" }, printer.AuditCode);
            Assert.Equal("Mo", printer.DateTables[1][0]);
            // Day and month names share one table: tdia0 goes to index 0, and tmes11 goes to index
            // 7 + 11 = 18, after the seven day names.
            Assert.Equal("De", printer.DateTables[1][18]);
        }

        [Fact]
        public void FactoryDefaultsResetTheChosenGroups()
        {
            _standIn.Printer.Properties["PrintSpeed"] = 333;
            _standIn.Printer.Properties["MechanicalLength"] = 999;
            _standIn.Printer.CommonVariables[1] = "x";
            Open();
            SelectTab(4, "master");
            C<CheckBox>("cbSetupParameter").Checked = true;
            C<CheckBox>("cbSpezParameter").Checked = true;
            C<CheckBox>("cbDeleteAllFormats").Checked = true;
            Click("cmdSetDefault", "OK");
            // Resetting setup and special parameters sets PrintSpeed to 200 and MechanicalLength
            // to 500. Common variables are left alone.
            Assert.Equal(new[] { 200, 500 }, new[] { _standIn.Printer.Properties["PrintSpeed"], _standIn.Printer.Properties["MechanicalLength"] });
            Assert.Empty(_standIn.Printer.Formats);
            Assert.Equal("x", _standIn.Printer.CommonVariables[1]);
            C<CheckBox>("cbRestoreFactoryConfiguration").Checked = true;
            // Restoring the factory configuration asks one more question ("Yes") before the
            // closing "OK", and it also clears the common variables.
            Click("cmdSetDefault", "Yes", "OK");
            Assert.Null(_standIn.Printer.CommonVariables[1]);
        }

        [Fact]
        public void FontsDialogAddsAFontToThePrinterConfiguration()
        {
            string config = Path.Combine("/home/share/formatconverter/Config", _driver + ".xml");
            try
            {
                Open();
                SelectTab(4, "master");
                // The fonts dialog opened by the button is only closed with ESC. The font is then
                // added through a FontInstallerDialog built directly on the driver's
                // oPrinterConfig.
                Priv.Modal(() => C<Button>("cmdFonts").PerformClick(), "ESC");
                var fonts = _driver.oPrinterConfig.InstalledFonts;
                var dialog = new PrinterDriverDLL.Components.Forms.FontInstallerDialog(_driver.oPrinterConfig);
                dialog.AddFont("/usr/share/fonts/Example.ttf");
                // The font name is the file name without its extension. Adding and removing each
                // rewrite the printer configuration file at once.
                Assert.Equal("Example", fonts.Last().Fontname);
                Assert.Contains("Example.ttf", File.ReadAllText(config));
                dialog.RemoveFont(fonts.Count - 1);
                Assert.DoesNotContain("Example.ttf", File.ReadAllText(config));
            }
            finally
            {
                File.Delete(config);
            }
        }

        [Fact]
        public void OfflineViewShowsTheDocumentSettings()
        {
            var proxy = SettingsProxy.GetInst();
            proxy.SavePrinterSettingsInDoc = true;
            proxy.Speed_InDoc = "150";
            proxy.Density_InDoc = "40";
            try
            {
                _standIn.Printer.Stop();
                _driver.DestroyConnection();
                Open();
                Assert.EndsWith(" (Offline)", _form.Text);
                Assert.Equal(150, C<NumericUpDown>("nmPrintSpeed").Value);
                Assert.Equal(40, C<NumericUpDown>("nmDensity").Value);
                SelectTab(3, "secret");
                Assert.True(C<Panel>("pnlParameter").Visible);
                C<NumericUpDown>("nmPrintSpeed").Value = 175;
                Click("cmdSpeichern");
                // Saving offline writes the speed back to the document settings as the string
                // "175".
                Assert.Equal("175", proxy.Speed_InDoc);
            }
            finally
            {
                proxy.SavePrinterSettingsInDoc = false;
                proxy.Speed_InDoc = "";
                proxy.Density_InDoc = "";
            }
        }

        [Fact]
        public void TransferCommonVariablesOpensTheCommonVariablesTab()
        {
            Open(PrinterDriver.PrinterAction.TransferCommonVariablesToPrinter, "master");
            Assert.Equal(5, C<TabControl>("tabControlNG").SelectedIndex);
            // The action also picks tabYear inside the common variables tab.
            Assert.Equal("tabYear", C<TabControl>("tabCommon").SelectedTab.Name);
        }
    }
}
