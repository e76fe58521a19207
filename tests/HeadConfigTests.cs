/*
 * Checks that a head's connection settings survive Serialize and Deserialize, and that malformed
 * text gives null instead of an exception.
 */
using Repetrel;
using Xunit;

namespace Repetrel.Tests
{
    public class HeadConfigTests
    {
        [Fact]
        public void SavedTextReadsBackIntoEqualConfiguration()
        {
            var config = new HeadConfig { controlName = "T1", bleName = "HEAD-A", address = "AA:BB", autoConnect = true, xmit = true, recv = false };
            HeadConfig back = HeadConfig.Deserialize(config.Serialize());
            Assert.Equal("T1", back.controlName);
            Assert.Equal("HEAD-A", back.bleName);
            Assert.Equal("AA:BB", back.address);
            Assert.True(back.autoConnect);
            Assert.True(back.xmit);
            Assert.False(back.recv);
        }

        [Fact]
        public void BadTextGivesNull()
        {
            // The text is cut-off JSON, so parsing fails and Deserialize must return null rather
            // than throw.
            Assert.Null(HeadConfig.Deserialize("{not json"));
        }
    }
}
