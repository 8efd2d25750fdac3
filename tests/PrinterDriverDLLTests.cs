/*
 * Checks separate parts of the driver library. Printer configurations are saved as XML in the
 * config folder and loaded back, and the configuration's deserializer must refuse a foreign type.
 * The tests also check how ProxyCreator maps its arguments onto the proxies it builds, the value
 * equality of SLIcCommSettings, and the names and format sizes of the XL7000 models. The first
 * test deletes its file in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PrinterDriverDLL;
using PrinterDriverDLL.Components;
using Quavedex.SLIcAPI;
using XL7000.XL7000_Models;
using Xunit;

namespace Tests
{
    public class PrinterDriverDLLTests
    {
        private const string ConfigFolder = "/home/share/formatconverter/Config";

        [Fact]
        public void PrinterConfigSavesAndLoadsBack()
        {
            string name = "test_printer_config";
            string file = Path.Combine(ConfigFolder, name + ".xml");
            try
            {
                // The numbers are held as strings; the second font differs from the first in
                // having an empty name.
                var config = new PrinterConfig(name, "Model7") { Speed = "150", Density = "70", PrintHeads = "2", DeleteAllFormats = true };
                config.AdvancedLabelProperties.Add(new PrinterDriver.strucAdvancedLabelProperties { Key = "K1", Name = "Contrast", Value = "5", Max = 9 });
                config.InstalledFonts.Add(new InstalledFontObj { Nr = "1", Fontname = "Sans", Fontfile = "sans.ttf" });
                config.InstalledFonts.Add(new InstalledFontObj { Nr = "2", Fontname = "", Fontfile = "empty.ttf" });
                config.SavePrinterConfig();

                // A new instance made from the name alone must take the model and every other
                // value from the file.
                var loaded = new PrinterConfig(name);
                loaded.LoadPrinterConfig();
                Assert.Equal(new[] { "Model7", "150", "70", "2" }, new[] { loaded.PrinterModel, loaded.Speed, loaded.Density, loaded.PrintHeads });
                Assert.True(loaded.DeleteAllFormats);
                Assert.Equal("Contrast", Assert.Single(loaded.AdvancedLabelProperties).Name);
                // Only the font with a name comes back, so the entry with an empty Fontname is
                // dropped on the way through.
                Assert.Equal("sans.ttf", Assert.Single(loaded.InstalledFonts).Fontfile);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PrinterConfigRefusesForeignTypesInStoredProperties()
        {
            // A list of Uri is serialized with the configuration's own helper; reading it back
            // must fail with a serialization error instead of producing the object.
            string blob = PrinterConfig.SerializeToBase64String(new List<System.Uri> { new System.Uri("http://localhost/") });
            Assert.ThrowsAny<System.Runtime.Serialization.SerializationException>(() => PrinterConfig.DeserializeFromBase64String(blob));
        }

        [Fact]
        public void ProxyCreatorMapsItsArguments()
        {
            var creator = ProxyCreator.GetInstance();
            // PadDirection is non-public, so it is read from each proxy by reflection.
            PropertyInfo padDirection = typeof(PrinterDriverDLL.DataSources.Sources.DateTimeSource).GetProperty("PadDirection", BindingFlags.Instance | BindingFlags.NonPublic);
            var right = creator.CreateDateTimeProxy("d", true, "0", 1, "<", ">", true, "v",
                new[] { creator.CreateDatePropertyProxy("Format", "ddMMyy") });
            // The left and unchanged proxies differ only in the fourth argument: 0 gives Left,
            // while 7 leaves PadDirection at the value a new DateTimeSource has.
            var left = creator.CreateDateTimeProxy("d", false, " ", 0, "", "", false, "");
            var unchanged = creator.CreateDateTimeProxy("d", false, " ", 7, "", "", false, "");
            Assert.Equal("Right", padDirection.GetValue(right).ToString());
            Assert.Equal("Left", padDirection.GetValue(left).ToString());
            Assert.Equal(padDirection.GetValue(new PrinterDriverDLL.DataSources.Sources.DateTimeSource()), padDirection.GetValue(unchanged));
            // Prefix, suffix and value come from the fifth, sixth and eighth arguments, and the
            // date property proxy keeps its own value.
            Assert.Equal(new object[] { "<", ">", "v", "ddMMyy" }, new object[] { right.Prefix, right.Suffix, right.Value, right.DateProperties[0].Value });

            var field = creator.GetDateFieldProxy(3, "Day", true, false, true);
            // Flags is not among the arguments and stays 0.
            Assert.Equal(new object[] { 3, "Day", true, false, true, 0 }, new object[] { field.Id, field.Name, field.SupportsLeadingZero, field.HasLeadingZero, field.IsFreeText, field.Flags });

            // The positional arguments map onto properties as the two assertions below list; for
            // example, the seventh argument, 10f, becomes Height and the last, 40f, becomes Width.
            var barcode = creator.GetBarcodeProxy("B", 90, null, "EAN", 5, true, 10f, null, true, true, true, true, true, 1f, 2f, 1, 2, 3f, "123", "12", 40f);
            Assert.Equal(new object[] { "B", 90, true, 10f, true, 2f, 3f, "123", "12", 40f },
                new object[] { barcode.Name, barcode.Angle, barcode.HasReadableLine, barcode.Height, barcode.IsGhost, barcode.LineWidth, barcode.Relation, barcode.Value, barcode.ValueWithoutChecksum, barcode.Width });
            Assert.Equal(new object[] { 5, true, true, true, true, 1f, 1, 2 },
                new object[] { barcode.BarcodeType, barcode.IsCounter, barcode.IsGraphic, barcode.IsInverted, barcode.IsVariable, barcode.LineHeight, barcode.ReadableAlignment, barcode.ReadablePosition });
        }

        /// <summary>
        /// A subclass that adds nothing, used to show that equality also requires the exact type.
        /// </summary>
        private class DerivedSettings : SLIcCommSettings { }

        [Fact]
        public void SLIcCommSettingsCompareByValueAndExactType()
        {
            var a = new SLIcCommSettings { PrinterCommSetting = PrinterCommSettingsEnum.Static, PrinterIP = System.Net.IPAddress.Loopback, PrinterBaudRate = PrinterBaudRateEnum.Baud9600 };
            var b = new SLIcCommSettings { PrinterCommSetting = PrinterCommSettingsEnum.Static, PrinterIP = System.Net.IPAddress.Parse("127.0.0.1"), PrinterBaudRate = PrinterBaudRateEnum.Baud9600 };
            // Two IPAddress instances created separately for the same address still compare equal,
            // and equal settings give equal hash codes.
            Assert.True(a.Equals(b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.False(a.Equals(new DerivedSettings { PrinterCommSetting = a.PrinterCommSetting, PrinterIP = a.PrinterIP, PrinterBaudRate = a.PrinterBaudRate }));
            // An address missing on one side makes the settings unequal, while two default
            // instances compare equal.
            Assert.False(a.Equals(new SLIcCommSettings { PrinterCommSetting = PrinterCommSettingsEnum.Static, PrinterBaudRate = PrinterBaudRateEnum.Baud9600 }));
            Assert.True(new SLIcCommSettings().Equals(new SLIcCommSettings()));
        }

        [Fact]
        public void XL7000ModelsReportNamesAndFormatSizes()
        {
            PrinterDriver[] models = { new XL7000_6PrinterDriver(), new XL7000_6XXL_PD(), new XL7000_8CMPrinterDriver(), new XL7000_8EPrinterDriver(), new XL7000_8PrinterDriver(), new XL7000_8XXL_PD() };
            foreach (var model in models)
                Assert.Equal(model.GetType().Name, model.ToString());
            // Index 0 is the XL7000_6 driver and index 3 is the XL7000_8E driver.
            Assert.Equal(new System.Drawing.Size(160, 100), models[0].FormatSize);
            Assert.Equal(new System.Drawing.Size(213, 155), models[3].FormatSize);
        }
    }
}
