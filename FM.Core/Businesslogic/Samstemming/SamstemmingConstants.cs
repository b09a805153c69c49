using System;
using FM.Common.Framework;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Limits samstemming and the medication list (LIB/PLL) messages share.
    /// </summary>
    public static class SamstemmingConstants
    {
        /// <summary>
        /// How many months a stopped list entry is kept and sent on after its stop date.
        /// </summary>
        public const int StopDateRetentionMonths = 12;

        /// <summary>
        /// True when a medication list message generated at genDate is still within that retention; a message
        /// without a generation date is not.
        /// </summary>
        public static bool GenDateIsWithinPllRfRetention(IClock clock, DateTime? genDate)
        {
            return genDate.HasValue && genDate.Value.AddMonths(StopDateRetentionMonths) > clock.Now;
        }
    }
}
