/*
 * Builds sections of string points from hour offsets and checks that merging and clearing by id
 * compare ids by value. The ids are built so that no two are the same object: each 7 is boxed on
 * its own, and string.Concat makes a new string at run time.
 */
using System;
using System.Linq;
using VALMEBEX.Client.Components;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Time series sections are matched by their Id's value, not by the Id object: ids built
    /// separately (boxed numbers, strings put together at run time) still match.
    /// </summary>
    public class TimeSeriesSectionIdTests
    {
        /// <summary>
        /// A fixed start makes every hour offset give the same time ranges on each run.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 3, 1, 8, 0, 0);

        /// <summary>
        /// Each hour h gives a 30-minute point that starts at Start + h, with value "v" + h. The
        /// section runs from the start of the first hour to the start of the last, so hours must
        /// not be empty, or First throws. For example, hours 2 and 3 give points at 10:00 and 11:00
        /// and a section from 10:00 to 11:00.
        /// </summary>
        private static TimeSeriesSection<string> Section(object id, params int[] hours)
        {
            var points = hours.Select(h => new TimeSeriesDataPoint<string> { TimeRange = new TimeRange(Start.AddHours(h), TimeSpan.FromMinutes(30)), Value = "v" + h }).ToList();
            return new TimeSeriesSection<string>
            {
                Id = id,
                TimeRange = new TimeRange(Start.AddHours(hours.First()), Start.AddHours(hours.Last())),
                DataPoints = points
            };
        }

        [Fact]
        public void Old_and_new_sections_with_equal_ids_are_merged_into_one()
        {
            // The two 7s are separate boxes, so a reference comparison would see two ids. The
            // day-long range from Start covers all four hours.
            var merged = TimeSeriesSection<string>.MergeSections(
                new[] { Section(7, 2, 3) }, new[] { Section(7, 0, 1) }, new TimeRange(Start, TimeSpan.FromDays(1)));

            var section = Assert.Single(merged);
            Assert.NotNull(section);
            // The points come out in time order, although the section with the later hours is the
            // first argument.
            Assert.Equal(new[] { "v0", "v1", "v2", "v3" }, section.DataPoints.Select(p => p.Value));
        }

        [Fact]
        public void Clearing_by_id_removes_the_sections_whose_id_has_the_same_value()
        {
            // The concatenated id is a different string instance from the one passed to
            // ClearSectionsWithId below.
            var series = new TimeSeries<string>(new[] { Section(string.Concat("lib", "-", "1"), 0), Section("lib-2", 1) });

            series.ClearSectionsWithId(string.Concat("lib", "-", "1"));

            Assert.Equal(new object[] { "lib-2" }, series.Sections.Select(s => s.Id));
        }
    }
}
