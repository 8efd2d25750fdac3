/*
 * Manages signed licenses kept as files in a Licenses folder under a per-machine data path.
 * License is a lazily created singleton. ValidateLicense parses a base64 license against each
 * entity type registered in EntityTypes and leaves the parsed result in LicenseEntity, which the
 * install methods and the Licenses property read right afterwards. ApplicationDataPath picks and
 * caches the base folder, CheckLicenseDir makes sure the Licenses subfolder exists, and
 * CreateLicenseRequest produces the hardware UID a license is issued for.
 */
using ac.Licensing;
using PrinterDriverDLL;
using QLicense;
using QLicense.Windows.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace aDesign2.Classes.SecurityClasses.Info
{
    public static class EntityTypes
    {
        //Your custom entity should be inserted into the dictionary
        public static Dictionary<string, LicenseEntity> LicenseEntities
        {
            // Builds a new dictionary with fresh entity instances on every read, keyed by each
            // type's Name.
            get
            {
                return new Dictionary<string, LicenseEntity>()
                {
                    {typeof(aDesign).Name, new aDesign()}
                };
            }
        }
        public static List<Type> types = new List<Type>
        {
            typeof(aDesign)
        };
    }
    public class License
    {
        public const string ProgramName = "aDesign";
        public static License _license;
        private License()
        {
        }

        public static License GetInstance
        {
            get
            {
                // The instance is created on first access and shared afterwards, so LicenseEntity
                // holds the result of the most recent validation by any caller.
                if (_license == null) { _license = new License(); }
                return _license;
            }
        }

        public LicenseEntity LicenseEntity { get; set; }
        public static string DataPathCommon { get; set; }
        public static string DataPath { get; set; }
        public static List<LicenseEntity> Licenses
        {
            get
            {
                // Every file in the folder is validated and files that fail are skipped. An empty
                // list comes back if the folder cannot be made.
                List<LicenseEntity> licenses = new List<LicenseEntity>();
                if (CheckLicenseDir())
                {
                    string dirLicenses = ApplicationDataPath() + Path.DirectorySeparatorChar + "Licenses";
                    foreach (string fDir in Directory.GetFiles(dirLicenses))
                    {
                        FileInfo fFileInfo = new FileInfo(fDir);
                        string readStr = File.ReadAllText(fFileInfo.FullName);
                        License license = License.GetInstance;
                        if (license.ValidateLicense(readStr))
                        {
                            // Read at once, because the next ValidateLicense call on the shared
                            // instance replaces it.
                            LicenseEntity licenseEntity = license.LicenseEntity;
                            licenses.Add(licenseEntity);
                        }
                    }
                }
                return licenses;
            }
        }
        public static bool IsWinVistaOrHigher()
        {
            OperatingSystem OS = Environment.OSVersion;
            return (OS.Platform == PlatformID.Win32NT) && (OS.Version.Major >= 6);
        }
        public static string ApplicationDataPath()
        {
            string path;
            // The first call picks the folder and caches it in DataPathCommon, and later calls
            // reuse it. Before NT 6 the startup folder is used; otherwise a fixed folder and then
            // a ProgramName folder under common application data.
            if (string.IsNullOrEmpty(DataPathCommon))
            {
                path = Application.StartupPath;
                if (IsWinVistaOrHigher())
                {
                    path = string.Concat(new string[]
                    {
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    Path.DirectorySeparatorChar.ToString(),
                    "Tortalin",
                    Path.DirectorySeparatorChar.ToString(),
                    ProgramName
                    });
                }
                DataPathCommon = path;
            }
            else
            {
                path = DataPathCommon;
            }
            try
            {
                // License.key is copied from the startup folder only when this call has just
                // created the folder and the key exists there. An existing folder is left as it
                // is, and errors are logged while the path is still returned.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                    if (!File.Exists(path + Path.DirectorySeparatorChar + "License.key"))
                    {
                        if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "License.key"))
                        {
                            File.Copy(Application.StartupPath + Path.DirectorySeparatorChar + "License.key", path + Path.DirectorySeparatorChar + "License.key");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "ApplicationDataPath", "Filesystem");
            }
            return path;
        }
        public static bool CheckLicenseDir()
        {
            try
            {
                string appDataPath = License.ApplicationDataPath();
                string dirLicenses = appDataPath + Path.DirectorySeparatorChar + "Licenses";
                // Any exception from resolving or creating the folder is shown to the user, logged
                // and reported as false.
                if (!Directory.Exists(dirLicenses))
                {
                    Directory.CreateDirectory(dirLicenses);
                }
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                Logger.Log(Ex, "CheckLicenseDir", "ClientAccessLicenses");
                return false;
            }
        }
        public static int RegisteredPrinterLicenses()
        {
            // Returns the count from the first installed license whose exact type is the
            // registered one, or 1 when there is none.
            foreach (LicenseEntity le in License.Licenses)
            {
                if (le.GetType() == typeof(aDesign))
                {
                    aDesign aDesign = le as aDesign;
                    return aDesign.PrinterLicenses;
                }
            }
            return 1;//Free standing license
        }

        /// <summary>
        /// Installs license string to licenses directory
        /// </summary>
        /// <param name="license">string</param>
        /// <returns>true/false</returns>
        public static bool InstallLicense(string license)
        {
            if (License.CheckLicenseDir())
            {
                string appDataPath = License.ApplicationDataPath();
                string dirLicenses = appDataPath + Path.DirectorySeparatorChar + "Licenses";
                License lic = License.GetInstance;
                if (lic.ValidateLicense(license))
                {
                    LicenseEntity licenseEntity = lic.LicenseEntity;
                    // The file name comes from the license's app name and UID, so installing a
                    // license with the same pair overwrites the earlier file.
                    string fDir = dirLicenses + Path.DirectorySeparatorChar + licenseEntity.AppName + "_" + licenseEntity.UID + ".lic";
                    File.WriteAllText(fDir, license);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Installs and checks license to licenses directory given FileInfo
        /// </summary>
        /// <param name="fileInfo">FileInfo</param>
        /// <returns>true/false</returns>
        public static bool InstallLicense(FileInfo fileInfo)
        {
            if (License.CheckLicenseDir())
            {
                string appDataPath = License.ApplicationDataPath();
                string dirLicenses = appDataPath + Path.DirectorySeparatorChar + "Licenses";
                string readStr = File.ReadAllText(fileInfo.FullName);
                License lic = License.GetInstance;
                if (lic.ValidateLicense(readStr))
                {
                    LicenseEntity licenseEntity = lic.LicenseEntity;
                    string fileName = fileInfo.FullName;
                    string fDir = dirLicenses + Path.DirectorySeparatorChar + licenseEntity.AppName + "_" + licenseEntity.UID + ".lic";
                    // Copies the original file instead of rewriting its text, overwriting any
                    // license with the same app name and UID.
                    File.Copy(fileName, fDir, true);
                    MessageBox.Show("License file installed: " + licenseEntity.AppName +
                        Environment.NewLine + Environment.NewLine +
                        licenseEntity.UID);
                    return true;
                }
            }
            // Reached both for an invalid license and when the Licenses folder could not be made.
            MessageBox.Show("Invalid license file: " + fileInfo.FullName);
            return false;
        }
        /// <summary>
        /// Validates license string
        /// </summary>
        /// <param name="license">string</param>
        /// <returns>true/false</returns>
        public bool ValidateLicense(string license)
        {
            LicenseActivateControl licenseActivateControl = new LicenseActivateControl();
            foreach (KeyValuePair<string, LicenseEntity> keyValuePair in EntityTypes.LicenseEntities)
            {
                // Each lookup reads the property again, so this entity is a new instance, separate
                // from keyValuePair.Value.
                LicenseEntity licenseEntity = EntityTypes.LicenseEntities[keyValuePair.Key];
                licenseActivateControl.CertificatePublicKeyData = SysRegister.Properties.Resources.licenseverify;
                licenseActivateControl.AppName = keyValuePair.Key;
                licenseActivateControl.LicenseObjectType = licenseEntity.GetType();
                // A blank license is logged and skipped for every type, so the method ends in
                // false.
                if (string.IsNullOrWhiteSpace(license))
                {
                    Logger.LogInfo("License", "IsNullOrWhiteSpace: " + license);
                    continue;
                }
                LicenseStatus licenseStatus = LicenseStatus.UNDEFINED;
                string text = string.Empty;
                // LicenseEntity is overwritten on every attempt, so after a false result it holds
                // whatever the last parse returned.
                LicenseEntity = QLicense.LicenseHandler.ParseLicenseFromBASE64String(licenseActivateControl.LicenseObjectType, license.Trim(), licenseActivateControl.CertificatePublicKeyData, out licenseStatus, out text);
                if (licenseStatus == QLicense.LicenseStatus.VALID) { return true; }
            }
            return false;
        }
        /// <summary>
        /// Creates hardware UID and copies to the clip board and returns UID string
        /// </summary>
        /// <param name="appName">string</param>
        /// <param name="args">List string</param>
        /// <returns>UID string</returns>
        public string CreateLicenseRequest(string appName, List<string> args = null)
        {
            string UID = "";
            LicenseActivateControl licenseActivateControl = new LicenseActivateControl();
            if (EntityTypes.LicenseEntities.ContainsKey(appName))
            {
                LicenseEntity licenseEntity = EntityTypes.LicenseEntities[appName];
                licenseActivateControl.CertificatePublicKeyData = SysRegister.Properties.Resources.licenseverify;
                licenseActivateControl.AppName = appName;
                licenseActivateControl.LicenseObjectType = licenseEntity.GetType();
                UID = licenseActivateControl.ShowUID();
                // With appName "X", UID "U" and args "a" and "b", the method returns "U#a#b" and
                // puts "X#U#a#b" on the clipboard. An unregistered appName returns an empty string
                // and leaves the clipboard alone.
                if (args != null && args.Count > 0)
                {
                    foreach (string arg in args)
                    {
                        UID += "#" + arg;
                    }
                }
                Clipboard.SetText(appName + "#" + UID);
            }
            return UID;
        }
    }
}
