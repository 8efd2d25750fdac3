/*
 * Holds driver-wide options in a single instance that GetInst creates and fills from
 * DriverSettings.xml on first use. Save writes the values as child elements of one DriverSettings
 * root, and Load reads them back by element name, keeping the defaults for missing elements.
 * Errors while loading or saving are logged and swallowed, so callers always get an instance,
 * possibly holding only defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace PrinterDriverDLL.Components.Settings
{
    /// <summary>
    /// The driver settings shared by the dialogs, kept in "DriverSettings.xml" beside the printer
    /// configuration files. Passwords start unset.
    /// </summary>
    public class SettingsProxy
    {
        private static SettingsProxy _instance;
        /// <summary>
        /// The setter below turns null into an empty list, so this is never null.
        /// </summary>
        private List<PrinterDriver.strucAdvancedLabelProperties> _advancedLabelPropertiesInDoc = new List<PrinterDriver.strucAdvancedLabelProperties>();

        public string MasterPassword { get; set; }
        public string MasterPassword2 { get; set; }
        public string SetupPassword { get; set; }
        public string SaveInPrinterMemory { get; set; } = "";
        public bool SavePrinterSettingsInDoc { get; set; }
        public bool SavePrinterSettings { get; set; }
        public string Speed_InDoc { get; set; } = "";
        public string Density_InDoc { get; set; } = "";

        public List<PrinterDriver.strucAdvancedLabelProperties> AdvancedLabelProperties_InDoc
        {
            get { return _advancedLabelPropertiesInDoc; }
            set { _advancedLabelPropertiesInDoc = value ?? new List<PrinterDriver.strucAdvancedLabelProperties>(); }
        }

        public static SettingsProxy GetInst()
        {
            // Load runs only here, once; later changes to the file are not read again.
            if (_instance == null)
            {
                _instance = new SettingsProxy();
                _instance.Load();
            }
            return _instance;
        }

        private static string FilePath()
        {
            return Path.Combine(PrinterConfig.ConfigFolder(), "DriverSettings.xml");
        }

        /// <summary>
        /// Writes the settings file; the document values only when inDoc is true.
        /// </summary>
        public void Save(bool inDoc)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("DriverSettings");
                doc.AppendChild(root);
                Add(root, "SaveInPrinterMemory", SaveInPrinterMemory);
                Add(root, "SavePrinterSettingsInDoc", SavePrinterSettingsInDoc.ToString());
                Add(root, "SavePrinterSettings", SavePrinterSettings.ToString());
                // The whole file is rewritten, so Save(false) leaves the document values out and
                // the next Load reads them as empty.
                if (inDoc)
                {
                    Add(root, "Speed_InDoc", Speed_InDoc);
                    Add(root, "Density_InDoc", Density_InDoc);
                    Add(root, "AdvancedLabelProperties_InDoc", PrinterConfig.SerializeToBase64String(AdvancedLabelProperties_InDoc));
                }
                // Creates the configuration folder first when it does not exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath()));
                doc.Save(FilePath());
            }
            catch (Exception exp)
            {
                Logger.Log(exp, "", this);
            }
        }

        private void Load()
        {
            try
            {
                if (!File.Exists(FilePath()))
                    return;
                // With XmlResolver null, no external DTD or entity is fetched while loading.
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.Load(FilePath());
                // A missing element keeps the default; the booleans were written by bool.ToString,
                // so only the exact text "True" reads as true.
                SaveInPrinterMemory = Read(doc, "SaveInPrinterMemory") ?? SaveInPrinterMemory;
                SavePrinterSettingsInDoc = Read(doc, "SavePrinterSettingsInDoc") == "True";
                SavePrinterSettings = Read(doc, "SavePrinterSettings") == "True";
                Speed_InDoc = Read(doc, "Speed_InDoc") ?? "";
                Density_InDoc = Read(doc, "Density_InDoc") ?? "";
                string properties = Read(doc, "AdvancedLabelProperties_InDoc");
                // Assigned through the setter; if the Base64 text does not turn into this list
                // type, the exception is logged and the values read before it stay.
                if (!string.IsNullOrEmpty(properties))
                    AdvancedLabelProperties_InDoc = (List<PrinterDriver.strucAdvancedLabelProperties>)PrinterConfig.DeserializeFromBase64String(properties);
            }
            catch (Exception exp)
            {
                Logger.Log(exp, "", this);
            }
        }

        private static void Add(XmlElement root, string name, string value)
        {
            XmlElement element = root.OwnerDocument.CreateElement(name);
            // Null is stored as empty text, so it reads back as "" rather than null.
            element.InnerText = value ?? "";
            root.AppendChild(element);
        }

        private static string Read(XmlDocument doc, string name)
        {
            // The name is an XPath child step under the root element; a missing element gives
            // null.
            XmlNode node = doc.DocumentElement.SelectSingleNode(name);
            return node == null ? null : node.InnerText;
        }
    }
}
