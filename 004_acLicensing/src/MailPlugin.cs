/*
 * Defines the MailPlugin license, which adds a MailRecipitants count to the usual trial, version,
 * owner and trial-flag options, and checks whether a license matches this copy by its type and
 * UID.
 */
namespace ac.Licensing
{
    using QLicense;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    public class MailPlugin : LicenseEntity
    {
        public MailPlugin()
        {
            base.AppName = "MailPlugin";
        }

        [DisplayName("TrialDays"), XmlElement("TrialDays"), ShowInLicenseInfo(true, "TrialDays", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public int TrialDays { get; set; } = 30;

        /// <summary>
        /// Starts at 1 and keeps that value when the XML has no MailRecipitants element;
        /// DoExtraValidation does not look at it.
        /// </summary>
        [DisplayName("MailRecipitants"), XmlElement("MailRecipitants"), ShowInLicenseInfo(true, "MailRecipitants", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public int MailRecipitants { get; set; } = 1;

        [DisplayName("Version"), XmlElement("Version"), ShowInLicenseInfo(true, "Version", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Version { get; set; }

        [DisplayName("Owner"), XmlElement("Owner"), ShowInLicenseInfo(true, "Owner", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Owner { get; set; }

        [DisplayName("Trial"), XmlElement("Trial"), ShowInLicenseInfo(true, "Trial", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public bool Trial { get; set; }

        /// <summary>
        /// Returns VALID for a Volume license, or for a Single license whose UID equals
        /// GenerateUID(AppName); otherwise it returns INVALID with a reason in validationMsg.
        /// validationMsg is empty whenever the result is VALID.
        /// </summary>
        public override LicenseStatus DoExtraValidation(out string validationMsg)
        {
            LicenseStatus good = LicenseStatus.UNDEFINED;
            validationMsg = string.Empty;
            // Each case sets good, so the UNDEFINED start value never reaches the caller.
            switch (base.Type)
            {
                case LicenseTypes.Single:
                    // This is an exact comparison, so a UID that merely begins with the generated
                    // value fails here.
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
