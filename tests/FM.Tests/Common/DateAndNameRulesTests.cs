/*
 * Pins the clock to noon on 10 March 2024 and checks the shared date and name helpers. These cover
 * age text in weeks, months or years, truncating times to the second, packing and unpacking the
 * WCF user name, full-name formatting, and ident numbers with day zero.
 */
using System;
using FM.Common.DataModel.Library;
using FM.Common.Framework;
using FM.Common.Utilities;
using Xunit;

namespace FM.Tests.Common
{
    public class DateAndNameRulesTests
    {
        /// <summary>
        /// A fixed clock; Today is derived from Now, so both agree.
        /// </summary>
        private class Clock : IClock
        {
            public Clock(DateTime now) { Now = now; }
            public DateTime Now { get; }
            public DateTime Today => Now.Date;
        }

        private static readonly IClock Today = new Clock(new DateTime(2024, 3, 10, 12, 0, 0));

        [Theory]
        [InlineData(2024, 2, 25, "2 uker")]      // under a year: whole weeks, rounded down
        [InlineData(2023, 3, 11, "52 uker")]     // one day short of a year is still weeks
        [InlineData(2023, 3, 10, "12 måneder")]  // from one year: months
        [InlineData(2021, 3, 11, "35 måneder")]  // a month counts only once its day is reached
        [InlineData(2021, 3, 10, "3 år")]        // from three years: years
        public void Age_is_shown_in_weeks_months_or_years(int y, int m, int d, string expected)
        {
            // For example, 25 February 2024 to 10 March 2024 is 14 days, so "2 uker".
            Assert.Equal(expected, AgeFormatter.FormatAge(new DateTime(y, m, d), Today));
        }

        [Fact]
        public void Age_of_an_unset_or_future_birthday_is_empty()
        {
            // DateTime.MinValue stands for an unset birthday.
            Assert.Equal(string.Empty, AgeFormatter.FormatAge(DateTime.MinValue, Today));
            // 11 March is one day after the clock's today.
            Assert.Equal(string.Empty, AgeFormatter.FormatAge(new DateTime(2024, 3, 11), Today));
        }

        [Fact]
        public void Times_compare_to_the_second()
        {
            // 7,000,000 ticks is 0.7 second, so t is 12:00:05.7.
            var t = new DateTime(2024, 3, 10, 12, 0, 5, DateTimeKind.Utc).AddTicks(7000000);

            // The 0.7 second is cut off, not rounded up to 12:00:06.
            Assert.Equal(new DateTime(2024, 3, 10, 12, 0, 5, DateTimeKind.Utc), t.ToTheSecond());
            Assert.Equal(DateTimeKind.Utc, t.ToTheSecond().Kind);
            Assert.True(t.EqualsToSeconds(t.AddTicks(-7000000)));
            // One tick earlier is still in the same second, so t is not newer.
            Assert.False(t.IsNewerToTheSecondThan(t.AddTicks(-1)));
            Assert.True(t.IsNewerToTheSecondThan(t.AddSeconds(-1)));
        }

        [Fact]
        public void Wcf_user_name_carries_institution_and_user()
        {
            var institution = Guid.NewGuid();
            // The verbatim string holds two backslashes, and they survive the round trip.
            var wcfName = WcfUserNameHelper.FormatWcfUserName(@"ola\\x", institution.ToString());

            Assert.Equal(@"ola\\x", WcfUserNameHelper.ExtractUserNameFromWcfUserString(wcfName));
            Assert.Equal(institution, WcfUserNameHelper.ExtractInstitutionIdFromWcfUserString(wcfName));
            // A null user name comes back as "_ANONYMOUS_".
            Assert.Equal("_ANONYMOUS_", WcfUserNameHelper.ExtractUserNameFromWcfUserString(WcfUserNameHelper.FormatWcfUserName(null, "x")));
            Assert.Null(WcfUserNameHelper.ExtractUserNameFromWcfUserString("no separator"));
            // A first part that is not a GUID gives Guid.Empty, not an exception.
            Assert.Equal(Guid.Empty, WcfUserNameHelper.ExtractInstitutionIdFromWcfUserString(@"not-a-guid\\ola"));
        }

        [Theory]
        [InlineData("Ola", "Johan", "Nordmann", false, "Ola Johan Nordmann")]
        [InlineData("Ola", " ", "Nordmann", true, "Nordmann, Ola")]
        [InlineData(" ", null, "Nordmann", true, "Nordmann")]
        [InlineData("Ola", null, "", true, "Ola")]
        public void Full_name_is_formatted_first_or_last_name_first(string first, string middle, string last, bool lastFirst, string expected)
        {
            // A part that is null, empty or only spaces is left out, together with its comma or
            // space.
            Assert.Equal(expected, FormatFullName.GetFullName(first, middle, last, lastFirst));
        }

        [Fact]
        public void An_ident_number_with_day_zero_has_no_birth_date_or_gender()
        {
            // Day pair 00, month pair 45 (an H-number's May), year 10.
            Assert.Null(IdentHelper.CalculateDobFromFnr("00451012345"));
            Assert.Null(IdentHelper.CalculateDobFromHnr("00451012345"));
            Assert.Equal(FM.Common.DataModel.CsGenderEnum.UnSpecified, IdentHelper.GetGenderFromFnrOrDnr("00451012345"));
        }
    }
}
