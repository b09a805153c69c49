/*
 * Composes regular-expression source for durations: optional leading words, a digit range, then a
 * time-of-day unit or a count word, and an optional trailing word. TokenHelpers.TRP wraps each
 * literal word. The layout whitespace inside the formatted strings only works when they are
 * compiled with RegexOptions.IgnorePatternWhitespace; literal gaps are written as \s or as an
 * escaped space for that reason.
 */
using System;
using System.Globalization;

namespace Sybevel
{
    internal static class PatternDuration
    {
        internal static String adverbPattern = TokenHelpers.TRP(@"(kun|bare|minst|ihvertfall|inn?till?|min(imum)|maks(imalt)|opp\ ?til|ytterligere)");
        /// <summary>
        /// The parts must appear in this order, each separated by exactly one \s: optional prefix
        /// word, optional adverb, optional total word, digit range, unit or count word, optional
        /// trailing word.
        /// </summary>
        internal static String durationBasePattern = @"(" + TokenHelpers.TRP("(i|hver)") + @"\s)?(" + adverbPattern + @"\s)?(" + TokenHelpers.TRP(@"totalt") + @"\s)?" + ExtDigit.DIGIT_RANGE + @"\s(" + PatternTime.todStringPattern + @"|" + TokenHelpers.TRP(@"g(an)?ge?r") + @")(\s" + TokenHelpers.TRP("til") + @")?";

        /// <summary>
        /// The named DURATION group lets callers read the matched span.
        /// </summary>
        internal static String durationPattern = String.Format(CultureInfo.InvariantCulture, @"
                    (?<DURATION>
                        (
                            {0}
                        )
                    )
                ", durationBasePattern);

        internal static String TilsvarerPattern()
        {
            return @"(" + String.Join("|", new string[] {
                    TokenHelpers.TRP(@"(tilsvarer|=)") + @"\s" + TokenHelpers.TRP(@"[a-z]+")
                }) + @")";
        }

        /// <summary>
        /// Matches either a duration or an equivalence phrase, and the equivalence phrase may be
        /// preceded by a dosage value, unit and frequency separated by whitespace. The format
        /// arguments are used out of order: {2} is the dosage prefix and {1} the equivalence
        /// phrase.
        /// </summary>
        internal static String DurationIgnorePattern()
        {
            return String.Format(CultureInfo.InvariantCulture, @"
                        (
                            (
                                {0}
                                |
                                (
                                    (
                                        {2}
                                        \s
                                    )?
                                    {1}
                                )
                            )
                        )
                    ", durationBasePattern, TilsvarerPattern(), PatternDosage.dosageValuePattern + @"\s" + PatternDosage.dosageUnitPattern + @"\s" + PatternFrequency.frequencyBasePattern);
        }
    }
}
