/*
 * Keeps one printer's settings in memory and stores them as an XML file, named after the printer,
 * in a per-machine config folder. The constructors set defaults and resolve that folder, creating
 * it if needed. SavePrinterConfig and LoadPrinterConfig then reuse the same XmlDocument and folder
 * path, writing or reading one element per setting under config/PrinterConfig. The advanced label
 * property list is stored as a base64 string of its binary serialization, and reading it back goes
 * through a binder that admits only a narrow set of types. Load and save log and swallow every
 * exception, so callers get no failure signal.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.IO;
using PrinterDriverDLL.Components;

namespace PrinterDriverDLL.Components
{
    /// <summary>
    /// This class provides methods to save and load printer configuration options.
    /// </summary>
    public class PrinterConfig
    {
        /// <summary>
        /// Shared by SavePrinterConfig, LoadPrinterConfig and CreateXmlElement: save replaces its
        /// content and load reloads it. Elements must be created from this same document before
        /// they can be appended into it.
        /// </summary>
        private readonly XmlDocument _xmlDoc;
        /// <summary>
        /// Set once by the constructor from ConfigPath(). Every file name is built as this path, a
        /// separator, PrinterName and ".xml".
        /// </summary>
        private readonly string _sConfigPath = "";

        /// <summary>Speed</summary>
        public string Speed { get; set; }
        /// <summary>Density</summary>
        public string Density { get; set; }
        /// <summary>Gets or sets the list of the advanced label properties.</summary>
        /// <value>
        /// The advanced label properties.
        /// </value>
        public List<PrinterDriver.strucAdvancedLabelProperties> AdvancedLabelProperties { get; set; }
        /// <summary>Gets or sets the print heads.</summary>
        /// <value>
        /// The print heads.
        /// </value>
        public string PrintHeads { get; set; }

        /// <summary>Save In Printer Memory</summary>
        public string SaveInPrinterMemory { get; set; }
        /// <summary>Printername</summary>
        public string PrinterName { get; set; }
        /// <summary>Printermodel</summary>
        public string PrinterModel { get; set; }
        /// <summary>Installed Fonts</summary>
        public List<InstalledFontObj> InstalledFonts { get; set; }
        /// <summary>Delete all formats</summary>
        public bool DeleteAllFormats { get; set; }

        /// <summary>Region offset in mm</summary>
        public int RegionOffsetInMm { get; set; }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sPrinterName"></param>
        public PrinterConfig(string sPrinterName)
        {
            // LoadPrinterConfig keeps these defaults whenever the file has a missing or empty
            // element for Speed, Density, PrintHeads, SaveInPrinterMemory or
            // AdvancedLabelProperties.
            SaveInPrinterMemory = "";
            PrinterModel = "";
            InstalledFonts = new List<InstalledFontObj>();
            Speed = "200";
            Density = "50";
            PrintHeads = "1";
            AdvancedLabelProperties = new List<PrinterDriver.strucAdvancedLabelProperties>();

            PrinterName = sPrinterName;
            // Constructing a PrinterConfig already tries to create the config folder through
            // ConfigPath(), and a failure there is only logged.
            _xmlDoc = new XmlDocument();
            //config folder prüfen und ggf. anlegen
            _sConfigPath = ConfigPath();
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sPrinterName"></param>
        /// <param name="sPrinterModel"></param>
        public PrinterConfig(string sPrinterName, string sPrinterModel)
        {
            // Same defaults as the one-argument constructor, except that PrinterModel comes from
            // the caller instead of being set to an empty string.
            SaveInPrinterMemory = "";
            InstalledFonts = new List<InstalledFontObj>();
            Speed = "200";
            Density = "50";
            PrintHeads = "1";
            AdvancedLabelProperties = new List<PrinterDriver.strucAdvancedLabelProperties>();
            
            PrinterName = sPrinterName;
            PrinterModel = sPrinterModel;
            _xmlDoc = new XmlDocument();
            //config folder prüfen und ggf. anlegen
            _sConfigPath = ConfigPath();
        }


        /// <summary>
        /// Get path to the printer configuration files.
        /// </summary>
        /// <returns></returns>
        private string ConfigPath()
        {
            // Returns the folder path even when creating the folder fails. Save and Load retry
            // creation through CreatePrinterConfigsDir before touching any files.
            string sConfigPath = ConfigFolder();
            if (!Directory.Exists(sConfigPath))
            {
                try
                {
                    Directory.CreateDirectory(sConfigPath);
                }
                catch (Exception exp)
                {
                    Logger.Log(exp, "", this);
                }
            }
            return sConfigPath;
        }


        /// <summary>
        /// The folder of the printer configuration files.
        /// </summary>
        internal static string ConfigFolder()
        {
            // Off Linux this is a fixed subfolder of the user's local application data folder. No
            // trailing separator is added, so callers append one before the file name.
            string sConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + "adesign2";
            // On Linux a fixed absolute path is used instead, so every process on that machine
            // reads and writes the same configuration files.
            if (PrinterDriver.IsLinux)
            {
                sConfigPath = "/home/share/formatconverter/Config";
            }
            return sConfigPath;
        }


        /// <summary>Saves the printer configuration.</summary>
        public virtual void SavePrinterConfig()
        {
            try
            {
                // Returns without writing a file when the folder cannot be created; that failure
                // was already logged.
                if (!CreatePrinterConfigsDir())
                    return;
                // Replaces whatever the shared document held, so a previous load or save leaves no
                // stale elements in the written file.
                _xmlDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><config></config>");

                XmlElement eRootElements = _xmlDoc.CreateElement("PrinterConfig");

                if (_xmlDoc.DocumentElement != null)
                    _xmlDoc.DocumentElement.AppendChild(eRootElements);
                eRootElements.AppendChild(CreateXmlElement("PrinterName", PrinterName));
                eRootElements.AppendChild(CreateXmlElement("PrinterModel", PrinterModel));
                eRootElements.AppendChild(CreateXmlElement("Speed", Speed));
                eRootElements.AppendChild(CreateXmlElement("Density", Density));
                // The list is written as base64 of its binary serialization, so every object in it
                // must be serializable. A failure here throws and is logged below, and no file is
                // written.
                eRootElements.AppendChild(CreateXmlElement("AdvancedLabelProperties", SerializeToBase64String(AdvancedLabelProperties)));
                eRootElements.AppendChild(CreateXmlElement("PrintHeads", PrintHeads));
                eRootElements.AppendChild(CreateXmlElement("SaveInPrinterMemory", SaveInPrinterMemory));
                // bool.ToString() writes "True" or "False", which Convert.ToBoolean reads back on
                // load.
                eRootElements.AppendChild(CreateXmlElement("DeleteAllFormats", DeleteAllFormats.ToString()));

                // Each font becomes a Font element with FontNr, Fontname and Fontfile children, in
                // list order.
                XmlElement eFonts = _xmlDoc.CreateElement("InstalledFonts");
                eRootElements.AppendChild(eFonts);
                foreach (var fontObj in InstalledFonts)
                {
                    XmlElement eFont = _xmlDoc.CreateElement("Font");
                    eFonts.AppendChild(eFont);
                    eFont.AppendChild(CreateXmlElement("FontNr", fontObj.Nr));
                    eFont.AppendChild(CreateXmlElement("Fontname", fontObj.Fontname));
                    eFont.AppendChild(CreateXmlElement("Fontfile", fontObj.Fontfile));
                }



                // The file name is the current PrinterName, so saving under a different name
                // creates a new file rather than renaming the old one. An existing file of that
                // name is overwritten.
                _xmlDoc.Save(_sConfigPath + Path.DirectorySeparatorChar + PrinterName + ".xml");
            }
            catch (Exception exp)
            {
                Logger.Log(exp, "", this);
            }
        }


        /// <summary>Loads the printer configuration.</summary>
        public virtual void LoadPrinterConfig()
        {
            try
            {
                // Checks run in this order: folder available, file for PrinterName exists, name
                // non-empty. If any check fails, the method returns and every property stays
                // unchanged.
                if (!CreatePrinterConfigsDir())
                    return;
                if (!CheckPrinterConfig())
                    return;

                if (PrinterName.Length == 0)
                    return;


                string sLoad = _sConfigPath + Path.DirectorySeparatorChar + PrinterName + ".xml";
                // With no resolver, external resources referenced by the file, such as DTDs or
                // external entities, are not fetched while loading.
                _xmlDoc.XmlResolver = null;
                _xmlDoc.Load(sLoad);

                // Each query takes the first element of that name anywhere below PrinterConfig.
                // PrinterName and PrinterModel are taken even when empty, while the other settings
                // keep their current value when the element is missing or empty.
                XmlNode xnTemp = _xmlDoc.SelectSingleNode("//PrinterConfig//PrinterName");
                if (xnTemp != null)
                    PrinterName = xnTemp.InnerText;
                xnTemp = _xmlDoc.SelectSingleNode("//PrinterConfig//PrinterModel");
                if (xnTemp != null)
                    PrinterModel = xnTemp.InnerText;
                xnTemp = _xmlDoc.SelectSingleNode("//PrinterConfig//Speed");
                if ((xnTemp != null) && (xnTemp.InnerText != ""))
                    Speed = xnTemp.InnerText;
                // Convert.ToBoolean accepts "True" or "False" in any letter case; any other text
                // throws. The catch then ends the method, so Density, AdvancedLabelProperties,
                // PrintHeads, SaveInPrinterMemory and the fonts keep their previous values, while
                // the settings above are already replaced.
                xnTemp = _xmlDoc.SelectSingleNode("//PrinterConfig//DeleteAllFormats");
                if ((xnTemp != null) && (xnTemp.InnerText != ""))
                    DeleteAllFormats = Convert.ToBoolean(xnTemp.InnerText);
                xnTemp = _xmlDoc.SelectSingleNode("//PrinterConfig//Density");
                if ((xnTemp != null) && (xnTemp.InnerText != ""))
                    Density = xnTemp.InnerText;
                xnTemp = _xmlDoc.SelectSingleNode("//PrinterConfig//AdvancedLabelProperties");
                // If the decoded object is not this list type, the cast throws and the rest of the
                // load is skipped in the same way. A type rejected by AllowedTypesBinder has the
                // same effect.
                if ((xnTemp != null) && (xnTemp.InnerText != ""))
                    AdvancedLabelProperties = (List<PrinterDriver.strucAdvancedLabelProperties>)PrinterConfig.DeserializeFromBase64String(xnTemp.InnerText);
                xnTemp = _xmlDoc.SelectSingleNode("//PrinterConfig//PrintHeads");
                if ((xnTemp != null) && (xnTemp.InnerText != ""))
                    PrintHeads = xnTemp.InnerText;
                xnTemp = _xmlDoc.SelectSingleNode("//PrinterConfig//SaveInPrinterMemory");
                if ((xnTemp != null) && (xnTemp.InnerText != ""))
                    SaveInPrinterMemory = xnTemp.InnerText;

                //Installed Fonts, replacing those of an earlier load
                InstalledFonts.Clear();
                // The node query is run again for the count check and for each child lookup. Index
                // i selects the i-th Font element in document order.
                for (int i = 0; _xmlDoc.SelectNodes("//PrinterConfig//InstalledFonts//Font") != null && i < _xmlDoc.SelectNodes("//PrinterConfig//InstalledFonts//Font").Count; i++)
                {
                    InstalledFontObj fontObj = new InstalledFontObj();
                    xnTemp = _xmlDoc.SelectNodes("//PrinterConfig//InstalledFonts//Font")[i].SelectSingleNode("FontNr");
                    if (xnTemp != null) fontObj.Nr = xnTemp.InnerText;
                    xnTemp = _xmlDoc.SelectNodes("//PrinterConfig//InstalledFonts//Font")[i].SelectSingleNode("Fontname");
                    if (xnTemp != null) fontObj.Fontname = xnTemp.InnerText;
                    xnTemp = _xmlDoc.SelectNodes("//PrinterConfig//InstalledFonts//Font")[i].SelectSingleNode("Fontfile");
                    if (xnTemp != null) fontObj.Fontfile = xnTemp.InnerText;
                    // Only fonts whose three child texts are all non-empty are kept. For example,
                    // a Font with an empty Fontfile is dropped while the remaining Font elements
                    // are still read.
                    if ((fontObj.Nr != "") && (fontObj.Fontname != "") && (fontObj.Fontfile != ""))
                        InstalledFonts.Add(fontObj);
                }
            }
            catch (Exception exp)
            {
                Logger.Log(exp, "", this);
            }
        }

        #region Static functions
        /// <summary>
        /// Deserializes the base64-encoded string back to the object
        /// </summary>
        /// <param name="str">Serialized object as base64-encoded string</param>
        /// <returns>Deserialized object</returns>
        public static object DeserializeFromBase64String(string str)
        {
            // Convert.FromBase64String throws FormatException on text that is not valid base64,
            // which the caller's catch handles.
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(str)))
            {
                ms.Seek(0, SeekOrigin.Begin);
                BinaryFormatter bf = new BinaryFormatter();
                // The binder is asked for every type named in the stream, so a single disallowed
                // type anywhere in the object graph makes Deserialize throw
                // SerializationException.
                bf.Binder = new AllowedTypesBinder();
                return bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// Serializes an object to string
        /// </summary>
        /// <param name="obj">Object to serialize</param>
        /// <returns>Serialized object as a string</returns>
        public static string SerializeToBase64String(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                // The object and everything it references must be serializable; otherwise
                // Serialize throws.
                bf.Serialize(ms, obj);
                ms.Seek(0, SeekOrigin.Begin);
                // ToArray copies all written bytes regardless of the stream position.
                return Convert.ToBase64String(ms.ToArray());
            }
        }
        #endregion

        /// <summary>
        /// Restricts deserialization to simple framework types, generic collections of them, drawing types
        /// and the types of the label property assembly.
        /// </summary>
        private sealed class AllowedTypesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The first filter uses the simple assembly name from the stream, for example
                // "mscorlib" taken from a full name with version and key. Only mscorlib, System,
                // System.Drawing and the assembly defining strucAdvancedLabelProperties pass.
                string simpleName = new AssemblyName(assemblyName).Name;
                string ownName = typeof(PrinterDriver.strucAdvancedLabelProperties).Assembly.GetName().Name;
                if (simpleName != "mscorlib" && simpleName != "System" && simpleName != "System.Drawing" && simpleName != ownName)
                    throw new SerializationException("Type not allowed: " + typeName);
                // The type is then resolved together with its assembly and checked in full, so an
                // allowed assembly alone is not enough. Names that cannot be resolved are rejected
                // too.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowedType(type, ownName))
                    throw new SerializationException("Type not allowed: " + typeName);
                return type;
            }

            private static bool IsAllowedType(Type type, string ownName)
            {
                // An array is judged only by its element type; for example, int[] passes because
                // int is primitive.
                if (type.IsArray)
                    return IsAllowedType(type.GetElementType(), ownName);
                // For a generic type, every type argument must pass recursively before the generic
                // type itself is checked below.
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                        if (!IsAllowedType(arg, ownName))
                            return false;
                }
                string asmName = type.Assembly.GetName().Name;
                // Any type from the own assembly or System.Drawing passes unless it is a delegate
                // type.
                if (asmName == ownName || asmName == "System.Drawing")
                    return !typeof(Delegate).IsAssignableFrom(type);
                if (asmName != "mscorlib" && asmName != "System")
                    return false;
                // From mscorlib or System, only these value-like types pass, plus the generic
                // types checked below.
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid))
                    return true;
                // For example, List<strucAdvancedLabelProperties> passes, because its argument
                // comes from the own assembly and List is in System.Collections.Generic.
                // Dictionary<string, Type> fails, because Type is neither primitive nor generic.
                return type.IsGenericType
                    && (type.Namespace == "System.Collections.Generic" || type.GetGenericTypeDefinition() == typeof(Nullable<>));
            }
        }


        /// <summary>
        /// Prüft, ob ein Drucker config Datei existiert
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckPrinterConfig()
        {
            try
            {
                // Only existence is checked. An unreadable or malformed file still returns true,
                // and the error surfaces later in LoadPrinterConfig, where it is logged.
                if (System.IO.File.Exists(_sConfigPath + System.IO.Path.DirectorySeparatorChar + PrinterName + ".xml"))
                    return true;
                else
                    return false;
            }
            catch
            {
                // Any exception while checking counts as a missing file.
                return false;
            }
        }

        /// <summary>
        /// Erstellt ein Config-verzeichnis, falls dieses noch nicht existiert.
        /// </summary>
        public virtual bool CreatePrinterConfigsDir()
        {
            try
            {
                // Returns true when the folder already exists or was just created, and false after
                // logging when creation throws.
                if (!Directory.Exists(_sConfigPath))
                {
                    Directory.CreateDirectory(_sConfigPath);
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Log(exp, "", this);
                return false;
            }
        }

        /// <summary>
        /// Simple helpfunction
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="sInnerText"></param>
        /// <returns></returns>
        public virtual XmlElement CreateXmlElement(string sName, string sInnerText)
        {
            // The element belongs to the shared document but is not yet attached; the caller
            // appends it.
            XmlElement eElement = _xmlDoc.CreateElement(sName);
            // InnerText escapes markup characters: "A&B" is written as "A&amp;B" and reads back as
            // "A&B".
            eElement.InnerText = sInnerText;
            return eElement;
        }
    }
}
