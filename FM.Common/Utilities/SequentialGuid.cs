using System;
using System.Security.Cryptography;

namespace FM.Common.Utilities
{
    /// <summary>
    /// New ids for database rows that SQL Server keeps in creation order: the first ten bytes are random,
    /// the last six (the bytes SQL Server compares first) hold the UTC time in milliseconds, so rows
    /// inserted later sort after earlier ones and the clustered index grows at its end.
    /// </summary>
    public static class SequentialGuid
    {
        private static readonly RandomNumberGenerator Random = RandomNumberGenerator.Create();
        private static readonly object SyncRoot = new object();
        private static long lastMilliseconds;

        public static Guid NewGuid()
        {
            var bytes = new byte[16];
            Random.GetBytes(bytes);

            long milliseconds;
            lock (SyncRoot)
            {
                // Ids made within the same millisecond still increase.
                milliseconds = Math.Max(DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond, lastMilliseconds + 1);
                lastMilliseconds = milliseconds;
            }

            var time = BitConverter.GetBytes(milliseconds);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(time);
            }

            // The six lowest bytes of the big-endian time go into bytes 10 to 15.
            Array.Copy(time, 2, bytes, 10, 6);
            return new Guid(bytes);
        }
    }
}
