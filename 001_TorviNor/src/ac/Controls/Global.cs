/*
 * Defines a shared severity enumeration and reports a Linux host whenever the platform's directory
 * separator is a forward slash.
 */
using System.IO;

namespace ac.Controls
{
    public class Global
    {
        public enum ErrorType
        {
            None = 0,
            Warning,
            Error,
            Hide,
            Production
        }

        internal static bool LinuxOS
        {
            get
            {
                return Path.DirectorySeparatorChar == '/';
            }
        }
    }
}
