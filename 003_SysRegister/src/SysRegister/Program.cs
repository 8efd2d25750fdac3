/*
 * Applies an optional culture from the first argument and an optional application name from the
 * second, then runs the registration form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;


namespace SysRegister
{
	static class Program
    {
        /// <summary>
        /// Argument 0 = language
        /// Argument 1 = program name
        /// 
        /// </summary>
        /// <param name="argv"></param>
        [STAThread]
		static void Main(string[] argv)
		{
            if (argv.Length > 0)
            {
                // Set before Form1 is created so that its resource lookups use this culture; an
                // unknown culture name throws and stops startup.
                Application.CurrentCulture = new CultureInfo(argv[0]);
                Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = Application.CurrentCulture;
            }

            if (argv.Length >= 2)
            {
                // Assigned before the form is constructed because the constructor reads APP_NAME
                // only once.
                Form1.APP_NAME = argv[1];
            }

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
		}
	}
}
