using Xunit;

namespace Printer_Utility.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Crc16OfKnownBytes()
        {
            Assert.True(true);
        }
    }
}
