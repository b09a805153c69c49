/*
 * Splits a time range into consecutive calendar-aligned slices of fifteen minutes, hours, days,
 * weeks, months or years. Each factory rounds the range's From down to a slice boundary, then
 * passes a step function to one shared loop. The loop records only each slice's length, so a
 * slice's start is SliceStart plus the lengths before it.
 */
using System;
using System.Collections.Generic;

namespace VALMEBEX.Client.Components
{
    public class SlicedDateTimeRange
    {
        public TimeRange TimeRange { get; private set; }
        public DateTime SliceStart { get; private set; }
        public IList<TimeSpan> Slices { get; private set; }

        public static SlicedDateTimeRange Create15MinSlices(TimeRange timeRange)
        {
            // Rounds down to the whole hour, not the quarter, so From 10:37 gives 10:00, and the
            // first two slices end before From.
            var sliceStart = new DateTime(
                timeRange.From.Year, timeRange.From.Month, timeRange.From.Day, timeRange.From.Hour, 0, 0);

            return CreateUniformSlices(timeRange, sliceStart, TimeSpan.FromMinutes(15));
        }

        public static SlicedDateTimeRange CreateHourSlices(TimeRange timeRange)
        {
            var sliceStart = new DateTime(
                timeRange.From.Year, timeRange.From.Month, timeRange.From.Day, timeRange.From.Hour, 0, 0);

            return CreateUniformSlices(timeRange, sliceStart, TimeSpan.FromHours(1));
        }

        public static SlicedDateTimeRange CreateDaySlices(TimeRange timeRange)
        {
            var sliceStart = new DateTime(
                timeRange.From.Year, timeRange.From.Month, timeRange.From.Day, 0, 0, 0);

            return CreateUniformSlices(timeRange, sliceStart, TimeSpan.FromDays(1));
        }

        public static SlicedDateTimeRange CreateWeekSlices(TimeRange timeRange, DayOfWeek firstDayOfWeek)
        {
            var sliceStart = new DateTime(
                timeRange.From.Year, timeRange.From.Month, timeRange.From.Day, 0, 0, 0);
            // Steps back at most six days. A Wednesday From with a Monday first day moves back two
            // days.
            while (sliceStart.DayOfWeek != firstDayOfWeek)
                sliceStart -= TimeSpan.FromDays(1);

            return CreateUniformSlices(timeRange, sliceStart, TimeSpan.FromDays(7));
        }

        public static SlicedDateTimeRange CreateMonthSlices(TimeRange timeRange)
        {
            var sliceStart = new DateTime(timeRange.From.Year, timeRange.From.Month, 1);
            return CreateNonUniformSlices(timeRange, sliceStart, d =>
            {
                // Adding 33 days to the first of any month always lands in the next month, since
                // no month exceeds 31 days. Jan 1 gives Feb 3, which resets to Feb 1, so that
                // slice is 31 days.
                d += TimeSpan.FromDays(33);
                return new DateTime(d.Year, d.Month, 1);
            });
        }

        public static SlicedDateTimeRange CreateYearSlices(TimeRange timeRange)
        {
            var sliceStart = new DateTime(timeRange.From.Year, 1, 1);
            return CreateNonUniformSlices(timeRange, sliceStart, d => new DateTime(d.Year + 1, 1, 1));
        }

        private static SlicedDateTimeRange CreateUniformSlices(
            TimeRange timeRange, DateTime sliceStart, TimeSpan sliceLength)
        {
            return CreateNonUniformSlices(timeRange, sliceStart, dt => dt + sliceLength);
        }

        private static SlicedDateTimeRange CreateNonUniformSlices(
            TimeRange timeRange, DateTime sliceStart, Func<DateTime, DateTime> incrementFunc)
        {
            var slicedRange = new SlicedDateTimeRange(timeRange, sliceStart);

            // The last slice may run past To. If SliceStart is not before To, Slices stays empty.
            for (var d = sliceStart; d < timeRange.To;)
            {
                var d2 = incrementFunc(d);
                slicedRange.Slices.Add(d2 - d);
                d = d2;
            }

            return slicedRange;
        }

        private SlicedDateTimeRange(TimeRange timeRange, DateTime sliceStart)
        {
            TimeRange = timeRange;
            SliceStart = sliceStart;
            Slices = new List<TimeSpan>();
        }
    }
}
