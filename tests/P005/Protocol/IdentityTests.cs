using System.Collections.Generic;
using brilavio;
using ConversionExtensions;
using Xunit;

namespace Tests.P005.Protocol
{
    public class IdentityTests
    {
        [Fact]
        public void MCKid_SplitsUidFirmwareAndConfigNumber()
        {
            // 16 hex digits: uid 0123456789ABC, firmware 37, configuration 2.
            var ident = new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xC3, 0x72 };
            var id = new MCKid(ident);
            Assert.Equal("0123456789ABC", id.uidStr);
            Assert.Equal(37, id.S);
            Assert.Equal(2, id.N);
            Assert.Equal("0123456789ABC372", ident.Bin2StrHEX(0, 0));
            // An unassigned device (all 0xFF) still gives an identity.
            Assert.Equal("FFFFFFFFFFFFF", new MCKid(new byte[] { 255, 255, 255, 255, 255, 255, 255, 255 }).uidStr);
            Assert.ThrowsAny<System.ArgumentException>(() => new MCKid(new byte[7]));
        }

        [Fact]
        public void DictionaryLookups_GiveDefaultForMissingEntries()
        {
            var dict = new Dictionary<int, string> { { 1, "да" }, { 0, "нет" } };
            Assert.Equal(1, dict.GetKey("да"));
            Assert.Equal("нет", dict.GetValue((ushort)0));
            Assert.Equal(0, dict.GetKey("?", true));
            Assert.Null(dict.GetValue(5, true));
            // The settings pages look values up while their combo boxes are still empty.
            Assert.Equal(0, dict.GetKey(""));
            Assert.Null(dict.GetValue(5));
        }
    }
}
