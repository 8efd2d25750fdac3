/*
 * Gives each test its own printer server on the loopback address, serving two label files from a
 * fresh temporary folder, and connects drivers of any NWPrinterDriver type to it; Dispose stops
 * the server and deletes the folder.
 */
using System;
using System.IO;
using System.Text;
using LorbeLia.PrinterModels;
using PrinterStandIn;

namespace Tests
{
    /// <summary>The stand-in printer on a free loopback port, with two label files, and a driver connected to it.</summary>
    public sealed class StandInPrinter : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps parallel or leftover folders apart.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        public readonly Printer Printer;

        public StandInPrinter()
        {
            Directory.CreateDirectory(Folder);
            // Code page 1252 turns each character of the label text into exactly one byte.
            File.WriteAllBytes(Path.Combine(Folder, "Box.lbl"), Encoding.GetEncoding(1252).GetBytes("\u001BVIVIP\tabc\tTitle\tL 00010020pre\tsuf\t"));
            File.WriteAllBytes(Path.Combine(Folder, "Crate.lbl"), Encoding.GetEncoding(1252).GetBytes("\u001BTXT1\tCrate"));
            Printer = new Printer(Folder);
            // Start is given 0, and Address reads the port actually in use back from Printer.Port.
            Printer.Start(0);
        }

        public string Address => "127.0.0.1:" + Printer.Port;

        public T Connect<T>() where T : NWPrinterDriver, new()
        {
            var driver = new T();
            driver.CreateConnection("TCP", Address);
            return driver;
        }

        public void Dispose()
        {
            Printer.Stop();
            Directory.Delete(Folder, true);
        }
    }
}
