using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using LorbeLia.PrinterModels;
using PrinterDriverDLL;
using Xunit;

namespace Tests
{
    public class NWPrinterDriverTests : IDisposable
    {
        private readonly StandInPrinter _standIn = new StandInPrinter();
        private readonly NWPrinterDriver _driver;

        public NWPrinterDriverTests()
        {
            _driver = _standIn.Connect<NWPrinterDriver>();
        }

        public void Dispose()
        {
            _driver.DestroyConnection();
            _standIn.Dispose();
        }

        [Fact]
        public void DriverReadsStatusAndProperties()
        {
            Assert.True(_driver.IsConnected);
            // Index 3 of the C10 reply holds the firmware string, and index 2 of the C11 reply
            // holds the current error text.
            Assert.Equal("FWA1.24B", _driver.RequestC10()[3]);
            Assert.Equal("No error", _driver.RequestC11()[2]);
            Assert.Equal(NWPrinterDriver.HardwareStatus.Ready, _driver.HardwarePrinterStatus);
            Assert.Equal(4, _driver.RequestC12().Length);
            Assert.False(_driver.IsIM());
            var properties = _driver.ReadPrinterProperties();
            Assert.Equal(new[] { 50, 200, 500 }, new[] { properties.Density, properties.PrintSpeed, properties.MechanicalLength });
            // The printer clock must be within one minute either side of the PC clock.
            Assert.InRange((properties.Time - DateTime.Now).TotalMinutes, -1, 1);
        }

        [Fact]
        public void SavedSettingsAreReadBack()
        {
            var properties = _driver.ReadPrinterProperties();
            properties.PrintSpeed = 300;
            properties.Density = 6;
            properties.MechanicalLength = 900;
            properties.Date = new DateTime(2030, 1, 2);
            properties.Time = new DateTime(2000, 1, 1, 10, 20, 30);
            // With false as the second argument the mechanical length is not written, so it reads
            // back as 500 rather than 900; the speed reads back as 300, and the density reads back
            // as 70 although 6 was given.
            _driver.SavePrinterProperties(properties, false);
            var read = _driver.ReadPrinterProperties();
            Assert.Equal(new[] { 300, 70, 500 }, new[] { read.PrintSpeed, read.Density, read.MechanicalLength });
            // The Time read back joins the day of the Date property with the time of day of the
            // Time property; the window of 0 to 1 minute allows for the clock moving on.
            Assert.InRange((read.Time - new DateTime(2030, 1, 2, 10, 20, 30)).TotalMinutes, 0, 1);
            // Saving again with true does write the mechanical length, so 900 now reads back.
            _driver.SavePrinterProperties(properties, true);
            Assert.Equal(900, _driver.ReadPrinterProperties().MechanicalLength);

            // The value contains a comma and must come back whole, although sequences such as
            // I,Box,0 use commas as separators.
            _driver.SetVO(3, "Lot, 42");
            Assert.Equal("Lot, 42", _driver.RequestVO(3));
            var table = new PrinterDriver.DateTable();
            table.Day.AddRange(Enumerable.Range(1, 7).Select(d => "d" + d));
            table.Month.AddRange(Enumerable.Range(1, 12).Select(m => "m" + m));
            _driver.SetDateTable(4, table);
            Assert.Equal(table.Month, _driver.RequestDateTable(4).Month);
            Assert.Equal(table.Day, _driver.RequestDateTable(4).Day);
            // Each of these arrays carries its tag as the first element, and the request returns
            // the tag in the same place.
            _driver.SetSevenDayBatch(new[] { "SB", "5", "6", "7" });
            Assert.Equal(new[] { "SB", "5", "6", "7" }, _driver.RequestSevenDayBatch());
            _driver.SetTimeOffset(new[] { "TO", "2", "30" });
            Assert.Equal(new[] { "TO", "2", "30" }, _driver.RequestTimeOffset());
            _driver.SetAuditCode(new[] { "AC", "L1", "Cust", "Site" });
            Assert.Equal(new[] { "AC", "L1", "Cust", "Site" }, _driver.RequestAuditCode());
        }

        [Fact]
        public void LoadingAndPrintingRaisesTheCountAndDeletingRemovesTheFormat()
        {
            Assert.Equal(new[] { "Box", "Crate" }, _driver.Formats);
            _driver.SendSequence(_driver.CreateSequence("I,Box,0"));
            _driver.SendSequence("C20");
            _driver.SendSequence(_driver.CreateSequence("T"));
            // After the load, the raw C20 and the T sequence, the count field of the C12 reply
            // reads 2.
            Assert.Equal(new[] { "C12", "Box", "2", "0" }, _driver.RequestC12());
            _driver.DeleteFormat("Box");
            Assert.Equal(new[] { "Crate" }, _driver.Formats);
            // Loading the deleted format raises an error: the C11 reply names the format and the
            // hardware status becomes Error.
            _driver.SendSequence(_driver.CreateSequence("I,Box,0"));
            Assert.Equal("Format not found: Box", _driver.RequestC11()[2]);
            Assert.Equal(NWPrinterDriver.HardwareStatus.Error, _driver.HardwarePrinterStatus);
        }

        [Fact]
        public void PostviewRowsDecodeToThePrintersBitmap()
        {
            _driver.SendSequence(_driver.CreateSequence("I,Crate,1"));
            _driver.SendSequence("C20");
            // The <?P> reply is the row count as six digits inside angle brackets, which are
            // stripped; 000100 means 100 rows.
            string lines = Encoding.UTF8.GetString(_driver.SendSequenceBytes("<?P>", -1, 0)).TrimStart('<').TrimEnd('>');
            Assert.Equal("000100", lines);
            // The step of 33 samples rows 1, 34, 67 and 100, so both the first and the last row
            // are checked.
            for (int row = 1; row <= 100; row += 33)
            {
                // The row number is sent as four digits, so row 34 goes out as <?p,0034>. Each
                // reply holds 80 bytes written as three decimal digits each, 240 characters in
                // all.
                string text = Encoding.UTF8.GetString(_driver.SendSequenceBytes("<?p," + row.ToString("0000") + ">", -1, 0)).TrimStart('<').TrimEnd('>');
                Assert.Equal(240, text.Length);
                byte[] bytes = Enumerable.Range(0, 80).Select(k => byte.Parse(text.Substring(k * 3, 3))).ToArray();
                Assert.Equal(_standIn.Printer.Postview[row - 1], bytes);
            }
            // At least one row must contain a non-zero byte; otherwise all-zero rows would match
            // without testing the decoding.
            Assert.Contains(_standIn.Printer.Postview, r => r.Any(b => b != 0));
        }

        [Fact]
        public void RefusedConnectionLeavesTheDriverOffline()
        {
            // Binding to port 0 gets a free port from the system, and stopping the listener leaves
            // nothing on that port, so the connection attempt is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var driver = new NWPrinterDriver();
            Assert.False(driver.CreateConnection("TCP", "127.0.0.1:" + port));
            Assert.False(driver.IsConnected);
            // A driver that is not connected returns null for a raw send and an empty array for
            // C10.
            Assert.Null(driver.SendSequenceBytes("C10"));
            Assert.Empty(driver.RequestC10());
        }
    }
}
