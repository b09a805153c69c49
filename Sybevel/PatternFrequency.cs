using System;
using System.Globalization;

namespace Sybevel
{
    internal static class PatternFrequency
    {
        /// <summary>
        /// How often a dose is taken, over tokens: "3x2" or "x2" as one token, "1 + 0 + 1",
        /// "1 x 3", "x 2", "2 ganger daglig", "3 ganger per dag", "morgen", "hver kveld",
        /// "ved behov".
        /// </summary>
        internal static String frequencyBasePattern = @"(" + String.Join("|",
            TokenHelpers.TRP(@"(" + ExtFrequency.JoinedPatterns() + @")"),
            TokenHelpers.TRP(@"\d") + @"(\s" + TokenHelpers.TRP(@"[\-\+]") + @"\s" + TokenHelpers.TRP(@"\d") + @"){1,3}",
            @"(" + ExtDigit.DIGIT_RANGE + @"\s)?" + TokenHelpers.TRP(@"x") + @"\s" + ExtDigit.DIGIT_RANGE,
            ExtDigit.DIGIT_RANGE + @"\s" + TokenHelpers.TRP(@"g(an)?ge?r") + @"(\s" + TokenHelpers.TRP(@"(per|pr|i|om)") + @")?\s" + PatternTime.todStringPattern,
            @"(" + TokenHelpers.TRP(@"(hver|om|ved|etter|før)") + @"\s)?" + PatternTime.todStringPattern,
            TokenHelpers.TRP(@"ved") + @"\s" + TokenHelpers.TRP(@"behov")) + @")";

        /// <summary>
        /// The layout whitespace requires the caller to use IgnorePatternWhitespace.
        /// </summary>
        internal static String frequencyPattern = String.Format(CultureInfo.InvariantCulture, @"
                    (?<FREQUENCY>
                        {0}
                    )
                ", frequencyBasePattern);
    }
}
