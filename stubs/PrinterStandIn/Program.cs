// Stand-in for an NW coding printer, a device these machines lack. It listens on 127.0.0.1 at the
// port given on its command line, takes its stored formats from the label files in the folder given
// there, keeps the printer's state and answers each command from it. It prints each command.
using System;
using System.Threading;

namespace PrinterStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: PrinterStandIn.exe <port> <format folder>");
                return 2;
            }
            var printer = new Printer(args[1]) { Log = Console.WriteLine };
            printer.Start(int.Parse(args[0]));
            Console.WriteLine("Printer stand-in on 127.0.0.1:" + printer.Port + ", formats from " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
