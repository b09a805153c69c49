using System;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The simple structured dosing table (C11, S15): each row is a period of days counted from
    /// the dosing's start, and a row starts the day after the row before it ends.
    /// </summary>
    public class SimpleStructuredDosingTests
    {
        [Fact]
        public void A_row_starts_the_day_after_the_row_before_it_ends()
        {
            var first = new SimpleStructuredDose(null, null);
            var second = new SimpleStructuredDose(null, null);
            first.NextDose = second;
            second.PreviousDose = first;

            first.Morning = 1;
            first.SetTreatmentStopDate(new DateTime(2024, 3, 1), new DateTime(2024, 3, 7));
            second.Evening = 2;

            Assert.Equal(1, first.FirstDay);
            Assert.Equal(7, first.LastDay);
            Assert.Equal(8, second.FirstDay);
            Assert.Null(second.LastDay);
        }

        [Fact]
        public void A_cleared_row_is_empty_and_has_no_period()
        {
            var row = new SimpleStructuredDose(null, null) { Night = 0.5 };
            row.SetTreatmentStopDate(new DateTime(2024, 3, 1), new DateTime(2024, 3, 2));

            row.Clear();

            Assert.True(row.IsEmpty);
            Assert.False(row.HasDose);
            Assert.Null(row.FirstDay);
            Assert.Null(row.LastDay);
        }
    }
}
