using FM.Client.ViewModel.HelperClasses.S15;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The usage area (bruksområde) of a prescription (S15's rule): at least three letters, and not
    /// one and the same character repeated.
    /// </summary>
    public class PrescriptionUsageAreaTests
    {
        private readonly ValidateBruksomrade rule = new ValidateBruksomrade();

        [Fact]
        public void A_usage_area_in_words_is_valid()
        {
            Assert.True(rule.IsValid("Mot smerter"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("   ")]
        [InlineData("a1b2")]
        [InlineData("AAa")]
        public void Blank_short_or_repeated_text_is_not_a_usage_area(string value)
        {
            Assert.False(rule.IsValid(value));
        }

        [Fact]
        public void Three_letters_with_other_characters_are_enough()
        {
            Assert.True(rule.IsValid("aaa!"));
            Assert.True(rule.IsValid("p.n. x"));
        }
    }
}
