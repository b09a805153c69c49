using System;
using System.Globalization;

namespace FM
{
    /// <summary>
    /// The time stamp that the exporters write in front of each line of their export logs.
    /// </summary>
    public static class LogTimeExtensions
    {
        public static string ToLogTimeString(this DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }
    }
}
