/*
 * Defines the aDesign license: besides trial length, version, owner and trial flag, it records a
 * PrinterLicenses count and a Designer flag, each stored as an XML element. DoExtraValidation
 * accepts Volume licenses, accepts Single licenses whose UID starts with the value GenerateUID
 * derives from AppName, and rejects all other types with "Invalid license".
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
    public class aDesign : LicenseEntity
    {
        public aDesign()
        {
            base.AppName = "aDesign";
        }

        [DisplayName("Trial Days"), XmlElement("TrialDays"), ShowInLicenseInfo(true, "TrialDays", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public int TrialDays { get; set; } = 30;

        /// <summary>
        /// Starts at 1, and a license without a PrinterLicenses element keeps that value; the
        /// validation below does not use it.
        /// </summary>
        [DisplayName("Printer Licenses"), XmlElement("PrinterLicenses"), ShowInLicenseInfo(true, "PrinterLicenses", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public int PrinterLicenses { get; set; } = 1;

        [DisplayName("Version"), XmlElement("Version"), ShowInLicenseInfo(true, "Version", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Version { get; set; }

        [DisplayName("License Owner"), XmlElement("Owner"), ShowInLicenseInfo(true, "Owner", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public string Owner { get; set; }

        [DisplayName("Trial License"), XmlElement("Trial"), ShowInLicenseInfo(true, "Trial", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public bool Trial { get; set; }

        /// <summary>
        /// Defaults to false when absent; like PrinterLicenses it is stored and labelled but not
        /// consulted by DoExtraValidation.
        /// </summary>
        [DisplayName("Designer License"), XmlElement("Designer"), ShowInLicenseInfo(true, "Designer", ShowInLicenseInfoAttribute.FormatType.String), Category("License Options")]
        public bool Designer { get; set; }

        /// <summary>
        /// Validates the reception of the license
        /// </summary>
        /// <param name="validationMsg">Message output</param>
        /// <returns>Whether it was accepted (based on UID and AppName) or not</returns>
        public override LicenseStatus DoExtraValidation(out string validationMsg)
        {
            LicenseStatus good = LicenseStatus.UNDEFINED;
            // Set first so VALID results come back with an empty message.
            validationMsg = string.Empty;
            // good is set in every case, so UNDEFINED is never returned.
            switch (base.Type)
            {
                case LicenseTypes.Single:
                    // This is a prefix match, not equality: if GenerateUID("aDesign") yields G,
                    // then a UID of G, or of G plus a suffix, is VALID, while a shorter or
                    // different UID gets INVALID.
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
