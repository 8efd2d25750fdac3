/*
 * Defines the aControl license, which adds a ClientLicenses count to the trial length, version,
 * owner and trial flag, and decides whether a license fits this copy. Properties travel as XML
 * elements named by XmlElement, while DisplayName supplies labels such as "Trial Days". Validation
 * depends on the base Type: Single needs an exact UID match against GenerateUID(AppName), Volume
 * is accepted, and anything else is refused.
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
    public class aControl : LicenseEntity
    {
        public aControl()
        {
            // Passed to GenerateUID during validation, so it decides the UID a Single aControl
            // license must carry.
            base.AppName = "aControl";
        }

        [DisplayName("Trial Days"), XmlElement("TrialDays"), ShowInLicenseInfo(true, "TrialDays", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public int TrialDays { get; set; } = 30;

        /// <summary>
        /// Defaults to 1 and stays 1 when the XML lacks a ClientLicenses element; DoExtraValidation
        /// does not read it.
        /// </summary>
        [DisplayName("Webservice ClientLicenses"), XmlElement("ClientLicenses"), ShowInLicenseInfo(true, "ClientLicenses", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public int ClientLicenses { get; set; } = 1;

        [DisplayName("Version"), XmlElement("Version"), ShowInLicenseInfo(true, "Version", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Version { get; set; }

        [DisplayName("License Owner"), XmlElement("Owner"), ShowInLicenseInfo(true, "Owner", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Owner { get; set; }

        [DisplayName("Trial License"), XmlElement("Trial"), ShowInLicenseInfo(true, "Trial", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public bool Trial { get; set; }

        /// <summary>
        /// Validates the reception of the license
        /// </summary>
        /// <param name="validationMsg">Message output</param>
        /// <returns>Whether it was accepted (based on UID and AppName) or not</returns>
        public override LicenseStatus DoExtraValidation(out string validationMsg)
        {
            LicenseStatus good = LicenseStatus.UNDEFINED;
            // Cleared up front because the VALID branches never assign it, and an out parameter
            // has to be set before returning.
            validationMsg = string.Empty;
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
                    // A Volume license skips the UID check, so it is VALID on any copy.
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
