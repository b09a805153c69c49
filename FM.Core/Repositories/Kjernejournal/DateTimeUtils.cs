namespace FM.Core.Repositories.Kjernejournal
{
    using System;

    /// <summary>
    /// Time stamps for the core journal's requests.
    /// </summary>
    internal static class DateTimeUtils
    {
        /// <summary>
        /// The time rounded to the nearest whole multiple of the interval (halves up), keeping its kind; e.g. to
        /// whole milliseconds, so that it survives the round trip through its "o" text form.
        /// </summary>
        public static DateTime Round(DateTime dateTime, TimeSpan interval)
        {
            var ticks = (dateTime.Ticks + (interval.Ticks / 2)) / interval.Ticks * interval.Ticks;
            return new DateTime(ticks, dateTime.Kind);
        }
    }
}
