/*
 * Represents a whole-day range and classifies it as months, weeks or days, so that ranges stated
 * in different units can compare as roughly equal. Both constructors drop Start's time of day and
 * treat Stop as an inclusive last day.
 */
using System;

namespace FM.Client.ViewModel.HelperClasses
{
	public class Duration : IEquatable<Duration>
	{
		public Duration(DateTime start, TimeSpan span)
		{
			Start = start.Date;
			Span = span;
			// The range is inclusive, so a 7-day span starting Jan 1 ends on Jan 7.
			Stop = start.AddDays(span.TotalDays - 1);
		}

		public Duration(DateTime start, DateTime stop)
		{
			if (start.Date <= stop.Date)
			{
				Start = start.Date;
				Stop = stop.Date;
			}
			else
			{
				Start = stop.Date;
				Stop = start.Date;
			}
			// Adding one day makes the span inclusive: Jan 1 to Jan 7 gives 7 days.
			Span = Stop.AddDays(1) - Start;
		}

		public TimeSpan Span { get; }

		public DateTime Start { get; }

		public DateTime Stop { get; }

		private int Days => (int)Span.TotalDays;

		public bool IsDays => !IsWeeks && !IsMonths;

		/// <summary>
		/// Also true when Stop is the last day of its month and Start's day is past that month's
		/// length, e.g. Jan 31 to Feb 28 in a non-leap year.
		/// </summary>
		public bool IsMonths => Start.Day == Stop.Day || (DateTime.DaysInMonth(Stop.Year, Stop.Month) == Stop.Day && Start.Day > DateTime.DaysInMonth(Stop.Year, Stop.Month));

		public bool IsWeeks => Days % 7 == 0;

		public int Length
		{
			get
			{
				int result = Days;
				if (IsMonths)
				{
					// Counts calendar months between the two dates, e.g. Jan 2020 to Mar 2021
					// gives 3 - 1 + 12 = 14.
					result = Math.Abs(Stop.Month - Start.Month + 12 * (Stop.Year - Start.Year));
				}
				else if (IsWeeks)
				{
					result = Days / 7;
				}
				return result;
			}
		}

		private bool Equivalent(Duration other)
		{
			bool result = false;
			if (IsMonths)
			{
				if (other.IsMonths)
				{
					result = (Length == other.Length);
				}
				else
				{
					// A whole number of years matches 52 weeks or 365 days per year, or else any
					// day count within 4 days of this span.
					if (Length % 12 == 0)
					{
						int y = Length / 12;
						if (other.IsWeeks && other.Length % 52 == 0)
						{
							result = (y == other.Length / 52);
						}
						else if (other.IsDays)
						{
							if (other.Length % 365 == 0)
							{
								result = (y == other.Length / 365);
							}
							else
							{
								result = (Math.Abs(Span.TotalDays - other.Span.TotalDays) < 4);
							}
						}
					}
					else if (Length == 1)
					{
						// A single month matches exactly 4 weeks or 28 to 31 days.
						if (other.IsWeeks)
						{
							result = (other.Length == 4);
						}
						else if (other.IsDays)
						{
							result = (other.Length > 27 && other.Length < 32);
						}
					}
				}
			}
			else if (other.IsMonths)
			{
				result = other.Equivalent(this);
			}
			else
			{
				// Approximation within 1%
				result = Math.Abs(Days - other.Days) < Math.Max(Days, other.Days) / 100.0;
			}
			return result;
		}

		public bool Equals(Duration other)
		{
			// Equivalent durations can differ in Start, Stop and Span, so GetHashCode uses none of
			// them.
			return other != null && (ReferenceEquals(this, other) || Span.Equals(other.Span) || Equivalent(other));
		}

		public override bool Equals(object obj)
		{
			return obj != null && (ReferenceEquals(this, obj) || (obj.GetType() == GetType() && Equals((Duration)obj)));
		}

		public override int GetHashCode()
		{
			// Equal durations can differ in every field (a month equals 28 to 31 days, and days
			// match within 1%), so they all share one hash code.
			return 0;
		}
	}
}
