using SylaRix;
using Xunit;

namespace Hydrocom6.Tests
{
    public class SylaRixTests
    {
        [Fact]
        public void CreateKey_SoftwareSerial_DecryptsToTypeLayoutAndHardwareId()
        {
            License license = new License();
            license.SerialNumber = "0SP";
            license.HardwareID = "123";
            license.CreateKey();
            // "P" with hardware ID "123" is encrypted as "P0601N000123" (see CreateKey).
            Assert.Equal("P0601N000123", DataEncryption.DecryptString(license.LicenseKey));
        }

        [Fact]
        public void CreateKey_MeasuringSerial_DependsOnHardwareId()
        {
            License a = new License();
            a.SerialNumber = "0MP";
            a.HardwareID = "123";
            a.CreateKey();
            License b = new License();
            b.SerialNumber = "0MP";
            b.HardwareID = "456";
            b.CreateKey();
            Assert.NotEqual(a.LicenseKey, b.LicenseKey);
        }

        [Theory]
        [InlineData("not a key")]
        [InlineData("AAAAAAAAAAAAAAAAAAAAAA==")]
        [InlineData(null)]
        public void DecryptString_TextThatIsNoKey_GivesEmpty(string text)
        {
            // HTLicense.CheckKey refuses a key when this is empty.
            Assert.Equal(string.Empty, DataEncryption.DecryptString(text));
        }
    }
}
