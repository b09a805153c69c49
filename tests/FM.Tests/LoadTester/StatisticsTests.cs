/*
 * Checks the StandardDeviation extension on long arrays: the sample form that divides by n − 1,
 * and zero for a single value or none.
 */
using FM.LoadTester;
using Xunit;

namespace FM.Tests.LoadTester
{
    public class StatisticsTests
    {
        [Fact]
        public void StandardDeviation_IsTheSampleDeviation()
        {
            // mean 3, squares 1 + 1, divided by n - 1 = 1: variance 2
            Assert.Equal(1.41421, new long[] { 2, 4 }.StandardDeviation(), 5);
        }

        [Fact]
        public void StandardDeviation_OfFewerThanTwoValuesIsZero()
        {
            Assert.Equal(0, new long[] { 5 }.StandardDeviation());
            Assert.Equal(0, new long[0].StandardDeviation());
        }
    }
}
