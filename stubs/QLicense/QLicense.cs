// Stand-in for the QLicense library, which no package registry serves: only the members that
// SysRegister (003) and the licence types (004) call. A licence passes only when its XML signature
// verifies against the public certificate the caller hands in; no certificate or key is made here.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace QLicense
{
    public enum LicenseStatus
    {
        UNDEFINED,
        VALID,
        INVALID
    }

    public enum LicenseTypes
    {
        Unknown,
        Single,
        Volume
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ShowInLicenseInfoAttribute : Attribute
    {
        public enum FormatType
        {
            String,
            Date,
            DateTime,
            EnumDescription
        }

        public bool ShowInLicenseInfo { get; }
        public string DisplayAs { get; }
        public FormatType DataFormatType { get; }

        public ShowInLicenseInfoAttribute(bool showInLicenseInfo, string displayAs, FormatType dataFormatType)
        {
            ShowInLicenseInfo = showInLicenseInfo;
            DisplayAs = displayAs;
            DataFormatType = dataFormatType;
        }
    }

    /// <summary>
    /// A licence as it is stored: XmlSerializer fills the public properties from the licence file.
    /// </summary>
    public abstract class LicenseEntity
    {
        public string AppName { get; set; }
        public string UID { get; set; }
        public LicenseTypes Type { get; set; }

        public abstract LicenseStatus DoExtraValidation(out string validationMsg);
    }

    public static class License
    {
        public static bool UseLicensing
        {
            get { return true; }
        }
    }

    public static class LicenseHandler
    {
        /// <summary>
        /// A UID from this machine's identity and the application name.
        /// </summary>
        public static string GenerateUID(string appName)
        {
            string machine = Environment.MachineName;
            foreach (string file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                if (File.Exists(file))
                {
                    machine = File.ReadAllText(file).Trim();
                    break;
                }
            }
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(machine + "|" + appName));
                string hex = BitConverter.ToString(hash, 0, 10).Replace("-", "");
                return hex.Substring(0, 5) + "-" + hex.Substring(5, 5) + "-" + hex.Substring(10, 5) + "-" + hex.Substring(15, 5);
            }
        }

        public static LicenseEntity ParseLicenseFromBASE64String(Type licenseObjType, string licenseString, byte[] certPubKeyData, out LicenseStatus licStatus, out string validationMsg)
        {
            try
            {
                XmlDocument doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(licenseString)));
                X509Certificate2 certificate = new X509Certificate2(certPubKeyData);
                SignedXml signedXml = new SignedXml(doc);
                XmlNodeList signatures = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
                if (signatures.Count != 1)
                    throw new CryptographicException("The license is not signed.");
                signedXml.LoadXml((XmlElement)signatures[0]);
                if (!signedXml.CheckSignature(certificate.PublicKey.Key))
                    throw new CryptographicException("The license signature is not valid.");
                LicenseEntity entity;
                using (XmlNodeReader reader = new XmlNodeReader(doc.DocumentElement))
                    entity = (LicenseEntity)new XmlSerializer(licenseObjType).Deserialize(reader);
                licStatus = entity.DoExtraValidation(out validationMsg);
                return entity;
            }
            catch (Exception exp)
            {
                licStatus = LicenseStatus.INVALID;
                validationMsg = "Invalid license: " + exp.Message;
                return null;
            }
        }
    }
}

namespace QLicense.Windows.Controls
{
    /// <summary>
    /// This stub is a plain class with no user interface, unlike QLicense's LicenseActivateControl,
    /// which is a Windows Forms user control; here ShowUID only returns the UID.
    /// </summary>
    public class LicenseActivateControl
    {
        public string AppName { get; set; }
        public Type LicenseObjectType { get; set; }
        public byte[] CertificatePublicKeyData { get; set; }

        public string ShowUID()
        {
            return LicenseHandler.GenerateUID(AppName);
        }
    }
}
