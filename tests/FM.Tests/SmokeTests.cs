using Xunit;

namespace FM.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Builds() => Assert.True(true);
    }
}
