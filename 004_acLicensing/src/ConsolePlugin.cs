/*
 * Describes a ConsolePlugin license: trial length, version, owner and trial flag, each written to
 * and read from an XML element of the same name, plus a type-dependent acceptance check. For a
 * Single license the stored UID has to equal GenerateUID(AppName) exactly; Volume is accepted as
 * is; any other LicenseTypes value yields INVALID with the message "Invalid license".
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
    public class ConsolePlugin : LicenseEntity
    {
        public ConsolePlugin()
        {
            // Has to stay in step with the UID a Single license was issued with, since GenerateUID
            // is called with this value.
            base.AppName = "ConsolePlugin";
        }

        [DisplayName("TrialDays"), XmlElement("TrialDays"), ShowInLicenseInfo(true, "TrialDays", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public int TrialDays { get; set; } = 30;

        [DisplayName("Version"), XmlElement("Version"), ShowInLicenseInfo(true, "Version", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Version { get; set; }

        [DisplayName("Owner"), XmlElement("Owner"), ShowInLicenseInfo(true, "Owner", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Owner { get; set; }

        /// <summary>
        /// Defaults to false; like the other options it is not checked by DoExtraValidation.
        /// </summary>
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

                // There is no UID comparison here, and validationMsg stays empty, so a Volume
                // license is accepted on any copy.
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
