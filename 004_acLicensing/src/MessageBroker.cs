/*
 * Defines the MessageBroker license options and the rule deciding whether a license fits this
 * copy. Instead of requiring an exact match, a Single license here is accepted when its UID begins
 * with the value GenerateUID derives from AppName. Volume licenses pass without a UID check, and
 * other types are rejected.
 */
namespace ac.Licensing
{
    using QLicense;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;    

    public class MessageBroker : LicenseEntity
    {
        public MessageBroker()
        {
            base.AppName = "MessageBroker";
        }

        /// <summary>
        /// The DisplayName text differs from the XmlElement name. Only the element name,
        /// "TrialDays", appears in serialized licenses, so the display label can change without
        /// affecting stored files.
        /// </summary>
        [DisplayName("Trial Days"), XmlElement("TrialDays"), ShowInLicenseInfo(true, "TrialDays", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public int TrialDays { get; set; } = 30;

        [DisplayName("Version"), XmlElement("Version"), ShowInLicenseInfo(true, "Version", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Version { get; set; }

        [DisplayName("License Owner"), XmlElement("Owner"), ShowInLicenseInfo(true, "Owner", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Owner { get; set; }

        [DisplayName("Trial License"), XmlElement("Trial"), ShowInLicenseInfo(true, "Trial", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public bool Trial { get; set; }

        public override LicenseStatus DoExtraValidation(out string validationMsg)
        {
            LicenseStatus good = LicenseStatus.UNDEFINED;
            validationMsg = string.Empty;
            switch (base.Type)
            {
                case LicenseTypes.Single:
                    // This is a prefix test: with G = GenerateUID("MessageBroker"), a UID of G, or
                    // of G followed by any further characters, is VALID, while one missing part of
                    // G is not.
                    if (base.UID.StartsWith(LicenseHandler.GenerateUID(base.AppName)))
                    {
                        good = LicenseStatus.VALID;
                    }
                    else
                    {
                        validationMsg = "The license is NOT for this copy!";
                        good = LicenseStatus.INVALID;
                    }
                    break;

                case LicenseTypes.Volume:
                    good = LicenseStatus.VALID;
                    break;

                default:
                    validationMsg = "Invalid license";
                    good = LicenseStatus.INVALID;
                    break;
            }
            return good;
        }
    }
}
