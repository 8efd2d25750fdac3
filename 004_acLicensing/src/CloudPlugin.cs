/*
 * Holds the CloudPlugin license fields and decides whether a loaded license fits this copy. The
 * four option properties are mapped to XML elements for XmlSerializer and carry display metadata
 * for a property grid. The override picks its check from the base Type: a Single license must
 * carry the UID that LicenseHandler.GenerateUID derives from AppName, a Volume license passes with
 * no UID check, and any other type is rejected.
 */
namespace ac.Licensing
{
    using QLicense;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Extension of the license generic class, modified for specific attributes
    /// </summary>
    public class CloudPlugin : LicenseEntity
    {
        public CloudPlugin()
        {
            // DoExtraValidation passes AppName to GenerateUID, so this string decides which UID a
            // Single license has to carry.
            base.AppName = "CloudPlugin";
        }

        /// <summary>
        /// The initializer runs during construction, so a license deserialized without a TrialDays
        /// element keeps 30; nothing in this class reads the value.
        /// </summary>
        [DisplayName("TrialDays"), XmlElement("TrialDays"), ShowInLicenseInfo(true, "TrialDays", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public int TrialDays { get; set; } = 30;

        [DisplayName("Version"), XmlElement("Version"), ShowInLicenseInfo(true, "Version", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Version { get; set; }

        [DisplayName("Owner"), XmlElement("Owner"), ShowInLicenseInfo(true, "Owner", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Owner { get; set; }

        [DisplayName("Trial"), XmlElement("Trial"), ShowInLicenseInfo(true, "Trial", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public bool Trial { get; set; }

        /// <summary>
        /// Validates the reception of the license
        /// </summary>
        /// <param name="validationMsg">Message output</param>
        /// <returns>Whether it was accepted (based on UID and AppName) or not</returns>
        public override LicenseStatus DoExtraValidation(out string validationMsg)
        {
            LicenseStatus good = LicenseStatus.UNDEFINED;
            validationMsg = string.Empty;
            // Every branch, default included, assigns good, so UNDEFINED is never returned.
            switch (base.Type)
            {
                case LicenseTypes.Single:
                    if (base.UID == LicenseHandler.GenerateUID(base.AppName))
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
