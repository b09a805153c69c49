namespace FM.Core.Repositories
{
    using System;

    /// <summary>
    /// Time order of optional times (CaveEntityUtils keeps the latest handling row of a cave group).
    /// </summary>
    public static class NullableDateTimeExtensions
    {
        /// <summary>
        /// True when time is later than other; a time is later than no time, and no time is never later than
        /// anything.
        /// </summary>
        public static bool IsAfter(this DateTime? time, DateTime? other)
        {
            return time.HasValue && (!other.HasValue || time.Value > other.Value);
        }
    }
}
