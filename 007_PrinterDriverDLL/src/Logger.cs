using System;

namespace PrinterDriverDLL
{
    /// <summary>
    /// Writes one line per entry to standard error: time, source, text and exception.
    /// </summary>
    public static class Logger
    {
        public static void Log(Exception exp, string text, object sender)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}: {2} {3}", DateTime.Now, Source(sender), text, exp);
        }

        public static void LogInfo(string source, string text)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}", DateTime.Now, source, text);
        }

        private static string Source(object sender)
        {
            return sender as string ?? (sender == null ? "" : sender.GetType().FullName);
        }
    }
}
