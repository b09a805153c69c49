/*
 * Checks how ExpireInterval (C08) works out a consent's expiry from a period type and a count. It
 * also checks that selecting a period raises IsSelected only when the value really changes.
 */
using System;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The consent dialog (C08) sets the consent's expiry from the configured period the user selects.
    /// </summary>
    public class ConsentPeriodTests
    {
        /// <summary>
        /// From 1 Feb 2024: 10 days gives 11 Feb; 2 weeks adds 14 days, giving 15 Feb; 1 month
        /// gives 1 Mar; 1 year gives 1 Feb 2025.
        /// </summary>
        [Theory]
        [InlineData(M95PeriodType.Day, 10, "2024-02-11")]
        [InlineData(M95PeriodType.Week, 2, "2024-02-15")]
        [InlineData(M95PeriodType.Month, 1, "2024-03-01")]
        [InlineData(M95PeriodType.Year, 1, "2025-02-01")]
        public void A_period_ends_its_count_of_units_after_the_registration_day(M95PeriodType type, int count, string expected)
        {
            var interval = new ExpireInterval(Guid.NewGuid(), "period", count, type, false);

            Assert.Equal(DateTime.Parse(expected), interval.CalculateExpireDate(new DateTime(2024, 2, 1)));
        }

        [Fact]
        public void Selecting_a_period_notifies_once_and_only_on_change()
        {
            var interval = new ExpireInterval(Guid.NewGuid(), "3 months", 3, M95PeriodType.Month, true);
            var notifications = 0;
            interval.PropertyChanged += (s, e) => notifications += e.PropertyName == "IsSelected" ? 1 : 0;

            // The second assignment sets the same value, so it must not raise PropertyChanged
            // again, and the count stays at 1.
            interval.IsSelected = true;
            interval.IsSelected = true;

            Assert.Equal(1, notifications);
        }
    }
}
