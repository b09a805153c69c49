/*
 * Checks the validation helper's text filters one rule per test. Each test feeds in sample strings
 * and asserts which are accepted, so a change to a filter's pattern shows up as a flipped
 * assertion. Only the dose test touches shared state: it changes the current thread's culture and
 * restores it in a finally block.
 */
using System.Globalization;
using System.Threading;
using VALMEBEX.Client.View.HelperClasses;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// What the views' input boxes let through as the user types or pastes (dosing, time, weeks on/off,
    /// positive whole numbers): the rules the code-behind's PreviewTextInput and Pasting handlers rest on.
    /// </summary>
    public class InputValidationTests
    {
        [Fact]
        public void A_dose_takes_digits_and_the_cultures_decimal_separator_only()
        {
            // The culture belongs to the thread, not to the test. Without the restore in the
            // finally block, later tests on this thread would parse with a comma as the decimal
            // separator.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Norwegian Bokmål uses a comma as its decimal separator, so "2,5" must pass and
                // "2.5" must fail. This only holds if the helper reads the separator from the
                // current culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("nb-NO");
                Assert.True(ValidationHelper.IsTextAllowedPositiveNumbers("2,5"));
                Assert.False(ValidationHelper.IsTextAllowedPositiveNumbers("2.5"));
                Assert.False(ValidationHelper.IsTextAllowedPositiveNumbers("-2"));
                // A lone space is accepted only when allowBlank is set; the default call on the
                // next line rejects the same input.
                Assert.True(ValidationHelper.IsTextAllowedPositiveNumbers(" ", allowBlank: true));
                Assert.False(ValidationHelper.IsTextAllowedPositiveNumbers(" "));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void A_time_takes_digits_and_colons_only()
        {
            // Acceptance depends on the characters alone: digits and a colon pass, while the dot
            // and the letters and space of "8 am" each fail.
            Assert.True(ValidationHelper.IsTextAllowedTime("08:30"));
            Assert.False(ValidationHelper.IsTextAllowedTime("8.30"));
            Assert.False(ValidationHelper.IsTextAllowedTime("8 am"));
        }

        [Fact]
        public void Weeks_take_one_or_two_digits_not_below_the_lowest()
        {
            // The second argument is the lowest accepted value. "0" fails against 1 but passes
            // against 0, so the bound is inclusive.
            Assert.True(ValidationHelper.IsTextAllowedNoLowerThanInteger("1", 1));
            Assert.True(ValidationHelper.IsTextAllowedNoLowerThanInteger("12", 1));
            Assert.False(ValidationHelper.IsTextAllowedNoLowerThanInteger("0", 1));
            Assert.True(ValidationHelper.IsTextAllowedNoLowerThanInteger("0", 0));
            // Three digits fail even with a lowest value of 0, and an empty string fails too, so
            // one or two digits are required whatever the bound.
            Assert.False(ValidationHelper.IsTextAllowedNoLowerThanInteger("123", 0));
            Assert.False(ValidationHelper.IsTextAllowedNoLowerThanInteger("", 0));
        }

        [Fact]
        public void A_positive_whole_number_takes_digits_only()
        {
            // The comma that the dose rule accepts under a comma culture is rejected here, as is a
            // minus sign: only digits pass.
            Assert.True(ValidationHelper.IsTextAllowed("42"));
            Assert.False(ValidationHelper.IsTextAllowed("4,2"));
            Assert.False(ValidationHelper.IsTextAllowed("-4"));
        }
    }
}
