using Xunit;

namespace GarriTor.Tests.Core
{
    public class ObfuscationTests
    {
        [Fact]
        public void HiddenStringsStayOpaqueTokens()
        {
            Assert.Equal("#70282", StringObfuscator.Decrypt(70282));
            Assert.Equal("#86298", StringTable.Get(86298));
        }
    }
}
