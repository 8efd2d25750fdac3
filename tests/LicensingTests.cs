/*
 * Checks DoExtraValidation on every licence type in EntityTypes.LicenseEntities directly. Type and
 * UID are set by hand, so no signed licence file is needed. Single licences must carry the UID
 * that LicenseHandler.GenerateUID gives on this machine, Volume licences accept any UID, and
 * Unknown is rejected with "Invalid license".
 */
using System.Linq;
using ac.Licensing;
using QLicense;
using Xunit;

namespace Tests
{
    public class LicensingTests
    {
        /// <summary>
        /// The test expects these types to accept a Single UID that only begins with this machine's
        /// UID, such as uid + "#5"; all other types reject it.
        /// </summary>
        private static readonly string[] PrefixRule = { "aDesign", "MessageBroker" };

        private static LicenseStatus Validate(LicenseEntity entity, LicenseTypes type, string uid, out string message)
        {
            entity.Type = type;
            entity.UID = uid;
            return entity.DoExtraValidation(out message);
        }

        [Fact]
        public void SingleLicenceNeedsThisMachinesUid()
        {
            foreach (var entity in EntityTypes.LicenseEntities.Values)
            {
                string uid = LicenseHandler.GenerateUID(entity.AppName);
                Assert.Equal(LicenseStatus.VALID, Validate(entity, LicenseTypes.Single, uid, out _));
                bool prefix = PrefixRule.Contains(entity.GetType().Name);
                Assert.Equal(prefix ? LicenseStatus.VALID : LicenseStatus.INVALID, Validate(entity, LicenseTypes.Single, uid + "#5", out _));
                Assert.Equal(LicenseStatus.INVALID, Validate(entity, LicenseTypes.Single, "OTHER-" + uid, out string message));
                Assert.Equal("The license is NOT for this copy!", message);
            }
        }

        [Fact]
        public void VolumeLicenceFitsAnyUid()
        {
            foreach (var entity in EntityTypes.LicenseEntities.Values)
                Assert.Equal(LicenseStatus.VALID, Validate(entity, LicenseTypes.Volume, "ANY", out _));
        }

        [Fact]
        public void OtherLicenceTypeIsInvalid()
        {
            // Exactly nine licence types are expected in the registry, so each loop below covers
            // all nine.
            Assert.Equal(9, EntityTypes.LicenseEntities.Count);
            foreach (var entity in EntityTypes.LicenseEntities.Values)
            {
                Assert.Equal(LicenseStatus.INVALID, Validate(entity, LicenseTypes.Unknown, LicenseHandler.GenerateUID(entity.AppName), out string message));
                Assert.Equal("Invalid license", message);
            }
        }
    }
}
