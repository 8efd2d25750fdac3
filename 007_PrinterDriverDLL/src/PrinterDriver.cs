/*
 * Base of the printer drivers: it keeps the format size, the passwords and a PrinterConfig, and
 * offers virtual methods that drivers override. GetPrinterConfig and SetPrinterConfig each create
 * the config on first use, naming it twice with ToString(). GetPrinterConfig loads the config and
 * returns its printer name. SetPrinterConfig writes speed, density and the save-in-memory setting,
 * and saves them only on request. ShowFontInstallerDialog first loads the config if there is none.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrinterDriverDLL.Components;

namespace PrinterDriverDLL
{
    /// <summary>
    /// Base class of the printer drivers. Each driver overrides ShowPrinterDialog with its own dialog.
    /// </summary>
    public class PrinterDriver
    {
        public delegate void del_OnUserHelpRequested(object sender, string topic);

        public enum PrinterAction
        {
            None,
            ShowPrinterDialog,
            TransferCommonVariablesToPrinter
        }

        [Serializable]
        public struct strucAdvancedLabelProperties
        {
            public string Key;
            public string Name;
            public string Value;
            public string Default;
            public string Mask;
            public string Tag;
            public string ToolTipText;
            public bool Alphanumeric;
            public int Min;
            public int Max;
        }

        public class DateTable
        {
            public List<string> Day = new List<string>();
            public List<string> Month = new List<string>();
        }

        /// <summary>
        /// True for both the Unix and the MacOSX platform IDs, so a runtime reporting either one
        /// counts.
        /// </summary>
        public static bool IsLinux
        {
            get { return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX; }
        }

        public Size FormatSize { get; set; }

        public string Password { get; set; }

        public string MasterPassword { get; set; }

        public PrinterConfig oPrinterConfig { get; set; }

        /// <summary>
        /// Loads this driver's configuration (the file named after the driver) into oPrinterConfig.
        /// </summary>
        public virtual string GetPrinterConfig()
        {
            // The config is created only once; each later call calls LoadPrinterConfig again on
            // the same object.
            if (oPrinterConfig == null)
                oPrinterConfig = new PrinterConfig(ToString(), ToString());
            oPrinterConfig.LoadPrinterConfig();
            return oPrinterConfig.PrinterName;
        }

        public virtual void SetPrinterConfig(string sSpeed, string sDensity, bool savePrinterSettings)
        {
            if (oPrinterConfig == null)
                oPrinterConfig = new PrinterConfig(ToString(), ToString());
            oPrinterConfig.Speed = sSpeed;
            oPrinterConfig.Density = sDensity;
            // This flag comes from the shared SettingsProxy instance, not from an argument.
            oPrinterConfig.SaveInPrinterMemory = Components.Settings.SettingsProxy.GetInst().SaveInPrinterMemory;
            // Without savePrinterSettings the new values stay only in oPrinterConfig.
            if (savePrinterSettings)
                oPrinterConfig.SavePrinterConfig();
        }

        /// <summary>
        /// Empty in the base class, which ignores the action.
        /// </summary>
        public virtual void ShowPrinterDialog(PrinterAction action)
        {
        }

        /// <summary>
        /// Opens the fonts of this driver's configuration over the given form.
        /// </summary>
        public virtual void ShowFontInstallerDialog(Form form)
        {
            // GetPrinterConfig assigns oPrinterConfig, so the dialog always gets a config.
            if (oPrinterConfig == null)
                GetPrinterConfig();
            // A form shown with ShowDialog is not disposed when it closes, so the using disposes
            // it after ShowDialog returns.
            using (var dialog = new Components.Forms.FontInstallerDialog(oPrinterConfig))
                dialog.ShowDialog(form);
        }
    }
}
