using System;
using System.Windows.Forms;
using LorbeLia.PrinterModels;
using PrinterDriverDLL;

namespace NWHost
{
    /// <summary>
    /// The labelling application's part: creates the driver (NW: NWPrinterDriver, IM:
    /// NWIMMLIPD), connects it to the printer, sets the driver passwords and opens the printer
    /// dialog.
    /// Usage: NWHost.exe NW|IM host:port password [action [master password]]
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 3 || (args[0] != "NW" && args[0] != "IM"))
            {
                Console.Error.WriteLine("usage: NWHost.exe NW|IM host:port password [ShowPrinterDialog|TransferCommonVariablesToPrinter [master password]]");
                return 2;
            }
            Application.EnableVisualStyles();
            PrinterDriver.PrinterAction action = args.Length > 3
                ? (PrinterDriver.PrinterAction)Enum.Parse(typeof(PrinterDriver.PrinterAction), args[3])
                : PrinterDriver.PrinterAction.ShowPrinterDialog;
            NWPrinterDriver driver = args[0] == "IM" ? new NWIMMLIPD() : new NWPrinterDriver();
            driver.Password = args[2];
            driver.MasterPassword = args.Length > 4 ? args[4] : null;
            driver.CreateConnection("TCP", args[1]);
            driver.ShowPrinterDialog(action);
            driver.DestroyConnection();
            return 0;
        }
    }
}
