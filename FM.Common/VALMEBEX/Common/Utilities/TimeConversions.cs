/*
 * Formats elapsed time as localized text and picks a random time of day within a window.
 * TimeSpanToString pops seconds-to-days components from two parallel stacks, so the text runs from
 * the largest unit to the smallest. RandomizeUpdateTime shifts a start time by a random whole
 * number of minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Framework.I18N;

namespace VALMEBEX.Common.Utilities
{
    public static class TimeConversions
    {
        private static I18NProperties I18N
        {
            get
            {
                return I18NProperties.Instance;
            }
        }

        public static string TimeSpanToString(TimeSpan? nts, int minDays = 2, int minHours = 2)
        {
            var dateDifference = string.Empty;
            if (nts != null)
            {
                var ts = (TimeSpan)nts;
                // Null, zero or negative spans give an empty string.
                if (ts.TotalSeconds > 0)
                {
                    var numberlist = new List<int> { ts.Seconds, ts.Minutes, ts.Hours, ts.Days };
                    var textlist = new List<string> { I18N.S01To05Seconds(ts.Seconds), I18N.S01To05Minutes(ts.Minutes), I18N.S01To05Hours(ts.Hours), I18N.S01To05Days(ts.Days) };
                    // Days above minDays collapse to a single phrase. With the default of 2, a
                    // span of 3 days qualifies but 2 days does not.
                    if (ts.Days > minDays)
                    {
                        dateDifference = I18N.S01To05MoreThanDaysAgo(ts.Days);
                    }
                    else
                    {
                        // When hours exceed minHours, seconds are removed from both lists so they
                        // never appear.
                        if (ts.Hours > minHours)
                        {
                            numberlist.RemoveAt(0);
                            textlist.RemoveAt(0);
                        }

                        // Building a stack reverses the list, so pops yield days first, then
                        // hours, minutes and seconds, and numbers and texts stay paired.
                        var stack = new Stack<int>(numberlist);
                        var stack2 = new Stack<string>(textlist);

                        var and = 0;
                        while (stack.Count > 0)
                        {
                            var i = stack.Pop();
                            if (i > 0)
                            {
                                and++;
                                // The last nonzero unit gets the localized "and" only if an
                                // earlier unit was written, so 1 h 5 min reads as hours, then
                                // "and" minutes.
                                var continues = stack.Any(x => x > 0);
                                if (continues)
                                {
                                    dateDifference += ", " + stack2.Pop();
                                }
                                else
                                {
                                    var str = stack2.Pop();
                                    dateDifference += and > 1 ? " " + I18N.S01To05And + " " + str : str;
                                }
                            }
                            else
                            {
                                // The text for a zero unit is discarded to keep both stacks
                                // aligned.
                                stack2.Pop();
                            }
                        }

                        // The leading comma from the first appended unit is trimmed before "ago"
                        // is added.
                        dateDifference = dateDifference.TrimStart(',', ' ') + " " + I18N.S01To05Ago;
                    }
                }
            }
            return dateDifference;
        }

        public static TimeSpan? RandomizeUpdateTime(TimeSpan? start, TimeSpan? end)
        {
            if (start != null && end != null && start <= end)
            {
                var timeDifferenceMinutes = ((TimeSpan)end - (TimeSpan)start).TotalMinutes;
                var rnd = new Random();
                var randomMinutes = rnd.Next((int)timeDifferenceMinutes);
                // Minutes past 59 carry into hours in the TimeSpan constructor, and start's
                // seconds are dropped. Next(n) returns 0 to n-1, so the end minute itself is never
                // chosen.
                return new TimeSpan(((TimeSpan)start).Hours, ((TimeSpan)start).Minutes + randomMinutes, 0);
            }
            return null;
        }
    }
}
