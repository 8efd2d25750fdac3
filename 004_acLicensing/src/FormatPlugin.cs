/*
 * Models the FormatPlugin license and its acceptance rule. XmlSerializer maps TrialDays, Version,
 * Owner and Trial to elements of the same name, while DisplayName and Category group them under
 * "License Options" in a property grid. DoExtraValidation accepts a Volume license outright,
 * accepts a Single license only when its UID equals the value GenerateUID returns for AppName, and
 * rejects every other license type.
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
    public class FormatPlugin : LicenseEntity
    {
        public FormatPlugin()
        {
            // This literal is the GenerateUID input used for Single licenses, so changing it
            // changes the UID they must match.
            base.AppName = "FormatPlugin";
        }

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
            // Example: Type Single with a UID differing from GenerateUID("FormatPlugin") in one
            // character returns INVALID with "The license is NOT for this copy!"; Type Volume
            // returns VALID with an empty message.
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
