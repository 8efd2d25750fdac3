/*
 * Holds the SerializationPlugin license fields and its match check. The option properties are
 * stored as XML elements under their own names and labelled under "License Options".
 * DoExtraValidation looks only at the base Type and UID: it accepts Volume unconditionally,
 * accepts Single when UID equals GenerateUID(AppName), and refuses all other types.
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
    public class SerializationPlugin : LicenseEntity
    {
        public SerializationPlugin()
        {
            // Passed to GenerateUID when a Single license is checked, so a license whose UID was
            // made for another AppName fails.
            base.AppName = "SerializationPlugin";
        }

        /// <summary>
        /// A license read from XML without TrialDays keeps this 30, since XmlSerializer builds the
        /// object through the constructor first.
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
            // Example: Type Single with UID equal to GenerateUID("SerializationPlugin") gives
            // VALID and an empty message; any other UID gives INVALID with "The license is NOT for
            // this copy!".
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
