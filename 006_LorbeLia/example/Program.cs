using System;
using System.Windows.Forms;
using LorbeLia.PrinterModels;
using PrinterDriverDLL;

namespace NWHost
{
    /// <summary>
    /// The labelling application's part: creates the driver, connects it to the printer, sets the
    /// driver passwords and opens the printer dialog.
    /// Usage: NWHost.exe host:port password [action [master password]]
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: NWHost.exe host:port password [ShowPrinterDialog|TransferCommonVariablesToPrinter [master password]]");
                return 2;
            }
            Application.EnableVisualStyles();
            PrinterDriver.PrinterAction action = args.Length > 2
                ? (PrinterDriver.PrinterAction)Enum.Parse(typeof(PrinterDriver.PrinterAction), args[2])
                : PrinterDriver.PrinterAction.ShowPrinterDialog;
            var driver = new NWPrinterDriver { Password = args[1], MasterPassword = args.Length > 3 ? args[3] : null };
            driver.CreateConnection("TCP", args[0]);
            driver.ShowPrinterDialog(action);
            driver.DestroyConnection();
            return 0;
        }
    }
}
