/*
 * Formats a positive time span as a localized relative phrase, using I18N text helpers. Spans
 * longer than minDays days collapse to one many-days-ago phrase; shorter ones list their nonzero
 * units from largest to smallest.
 */
using System;
using System.Linq;
using FM.Common.Framework.I18N;

namespace VALMEBEX.Common.Utilities
{
	public class TimeCoversions
	{
		private static I18NProperties I18N
		{
			get { return I18NProperties.Instance; }
		}

		public static string TimeSpanToString(TimeSpan? nts, int minDays = 2, int minHours = 2)
		{
			string retval = string.Empty;
			if (nts.HasValue)
			{
				var ts = (TimeSpan) nts;

				if (ts.TotalSeconds > 0)
				{
					System.Collections.Generic.List<int> parts = new System.Collections.Generic.List<int>() { ts.Seconds, ts.Minutes, ts.Hours, ts.Days };
					System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>() { I18N.S01To05Seconds(ts.Seconds), I18N.S01To05Minutes(ts.Minutes), I18N.S01To05Hours(ts.Hours), I18N.S01To05Days(ts.Days) };

					// Only the day count is used here, and hours and smaller units are dropped.
					if (ts.Days > minDays)
					{
						retval = I18N.S01To05MoreThanDaysAgo(ts.Days);
					}
					else
					{
						// Above minHours hours, seconds are removed from both lists, keeping parts
						// and texts aligned by index.
						if (ts.Hours > minHours)
						{
							parts.RemoveAt(0);
							texts.RemoveAt(0);
						}

						// A stack built from a list pops its last item first, so units come out in
						// the order days, hours, minutes, seconds.
						var items = new System.Collections.Generic.Stack<int>(parts);
						var texti = new System.Collections.Generic.Stack<string>(texts);
						int c = 0;
						while (items.Count > 0)
						{
							if (items.Pop() > 0)
							{
								c++;
								// A nonzero unit with more nonzero units after it gets a comma.
								// The last one is joined with the and text only when c > 1. For
								// example, 1 hour and 30 seconds builds ", hours" and then " and
								// seconds".
								if (items.Any(x => x > 0))
								{
									retval += ", " + texti.Pop();
								}
								else
								{
									string t = texti.Pop();
									retval = c > 1 ? retval + " " + I18N.S01To05And + " " + t : t;
								}
							}
							else
							{
								texti.Pop();
							}
						}

						// Removes the leading comma and space added before the first unit.
						retval = retval.TrimStart(',', ' ') + " " + I18N.S01To05Ago;
					}
				}
			}

			return retval;
		}
	}
}
