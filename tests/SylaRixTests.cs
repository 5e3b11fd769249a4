using SylaRix;
using Xunit;

namespace Hydrocom6.Tests
{
    public class SylaRixTests
    {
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
