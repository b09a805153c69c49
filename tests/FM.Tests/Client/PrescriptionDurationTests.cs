/*
 * Pins down how Duration reads a period as months, weeks or days, and when two periods count as
 * equal. Each test builds periods from a start plus either a stop date or a TimeSpan, then checks
 * the unit, Length, Start and Stop, or the result of Equals. The last test shows that a hash set,
 * which compares hash codes before it calls Equals, treats two periods of the same length as one
 * whatever day each starts on.
 */
using System;
using System.Collections.Generic;
using FM.Client.ViewModel.HelperClasses;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Duration decides, on renewal, whether a prescription's validity equals the default validity
    /// (VibItemRenewer compares the two with Equals).
    /// </summary>
    public class PrescriptionDurationTests
    {
        [Fact]
        public void A_period_is_read_as_months_weeks_or_days_with_the_stop_day_included()
        {
            var month = new Duration(new DateTime(2024, 1, 15), new DateTime(2024, 2, 15));
            Assert.True(month.IsMonths);
            Assert.Equal(1, month.Length);

            // Fourteen days from 4 March end on 17 March because the stop day is counted: 4 to 17
            // inclusive is 14 days, read as 2 weeks.
            var weeks = new Duration(new DateTime(2024, 3, 4), TimeSpan.FromDays(14));
            Assert.True(weeks.IsWeeks);
            Assert.Equal(2, weeks.Length);
            Assert.Equal(new DateTime(2024, 3, 17), weeks.Stop);

            // Given stop before start, the two are swapped.
            var days = new Duration(new DateTime(2024, 1, 31), new DateTime(2024, 1, 1));
            Assert.True(days.IsDays);
            Assert.Equal(new DateTime(2024, 1, 1), days.Start);
            // After the swap the period runs from 1 to 31 January, counted inclusively as 31 days.
            Assert.Equal(31, days.Length);
        }

        [Fact]
        public void A_month_equals_four_weeks_or_28_to_31_days_in_either_order()
        {
            var month = new Duration(new DateTime(2024, 1, 15), new DateTime(2024, 2, 15));

            Assert.True(month.Equals(new Duration(new DateTime(2024, 5, 1), TimeSpan.FromDays(28))));
            Assert.True(month.Equals(new Duration(new DateTime(2024, 5, 2), TimeSpan.FromDays(30))));
            Assert.True(new Duration(new DateTime(2024, 5, 2), TimeSpan.FromDays(30)).Equals(month));
            // 33 days falls outside the 28 to 31 days that match a month.
            Assert.False(month.Equals(new Duration(new DateTime(2024, 5, 2), TimeSpan.FromDays(33))));
        }

        [Fact]
        public void A_year_equals_52_weeks_or_365_days_and_days_match_within_one_percent()
        {
            var year = new Duration(new DateTime(2023, 3, 1), new DateTime(2024, 3, 1));
            Assert.Equal(12, year.Length);

            Assert.True(year.Equals(new Duration(new DateTime(2024, 1, 1), TimeSpan.FromDays(364))));
            Assert.True(year.Equals(new Duration(new DateTime(2024, 1, 2), TimeSpan.FromDays(365))));
            Assert.False(year.Equals(new Duration(new DateTime(2024, 1, 1), TimeSpan.FromDays(300))));

            // 100 and 101 days differ by one percent and match; 100 and 102 differ by two percent
            // and do not.
            Assert.True(new Duration(new DateTime(2024, 1, 2), TimeSpan.FromDays(100)).Equals(new Duration(new DateTime(2024, 6, 2), TimeSpan.FromDays(101))));
            Assert.False(new Duration(new DateTime(2024, 1, 2), TimeSpan.FromDays(100)).Equals(new Duration(new DateTime(2024, 6, 2), TimeSpan.FromDays(102))));
        }

        [Fact]
        public void A_set_finds_an_equal_period_that_starts_on_another_day()
        {
            var periods = new HashSet<Duration> { new Duration(new DateTime(2024, 3, 4), TimeSpan.FromDays(14)) };

            Assert.Contains(new Duration(new DateTime(2024, 5, 1), TimeSpan.FromDays(14)), periods);
        }
    }
}
