using VALMEBEX.Client.View.HelperClasses;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// A whole number of one or two digits "no lower than" a limit is judged by its value, not by
    /// its first digit.
    /// </summary>
    public class ValidationHelperLowestValueTests
    {
        [Fact]
        public void A_two_digit_number_above_the_limit_passes_whatever_its_first_digit()
        {
            Assert.True(ValidationHelper.IsTextAllowedNoLowerThanInteger("25", 3));
            Assert.False(ValidationHelper.IsTextAllowedNoLowerThanInteger("2", 3));
        }
    }
}
