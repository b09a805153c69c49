/*
 * Extension methods that compare DateTime values after cutting both down to whole seconds, so
 * differences below one second are ignored.
 */
using System;

namespace FM.Common.Utilities
{
    public static class DateTimeComparer
    {
        //Compare to the second
        public static bool EqualsToSeconds(this DateTime dt1, DateTime dt2)
        {
            return dt1.ToTheSecond() == dt2.ToTheSecond();
        }

        public static bool IsNewerToTheSecondThan(this DateTime dt1, DateTime dt2)
        {
            return dt1.ToTheSecond() > dt2.ToTheSecond();
        }

        public static DateTime ToTheSecond(this DateTime date)
        {
            // Removes the tick remainder below one second, truncating rather than rounding:
            // 12:00:00.9 becomes 12:00:00, so 12:00:00.9 and 12:00:00.1 count as equal.
            return date.AddTicks(-(date.Ticks % TimeSpan.FromSeconds(1).Ticks));
        }
    }
}
