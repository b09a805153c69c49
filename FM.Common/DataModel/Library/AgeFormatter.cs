using FM.Common.DataModel;
using FM.Common.Framework;
using StructureMap;

namespace FM.Common.DataModel.Library
{
	using System;

	public static class AgeFormatter
	{
		/// <summary>
		/// Formats the age acoording to flowsheet specification.
		/// Age in years are shown for 3 years or longer
		/// Age in months are shown for patients 1-3 years old
		/// Age in weeks are shown for 1 year or younger.
		/// </summary>
		/// <param name="birthday">The date of birth. </param>
		/// <returns>The age as a string. </returns>
		public static string FormatAge(DateTime birthday)
		{
		    return FormatAge(birthday, ObjectFactory.GetInstance<IClock>());
		}

        // Need to support the Unit test which would like to fake the time
		public static string FormatAge(DateTime birthday, IClock clock)
		{
			// Empty is returned for an unset birthday or one in the future.
			string age = string.Empty;

			if (birthday > DateTime.MinValue)
			{
				DateTime currentTime = clock.Now;
				if (birthday <= currentTime)
				{
					int years = currentTime.Year - birthday.Year;
					int months = currentTime.Month - birthday.Month;
					
					// A month only counts once the day of month is reached, e.g. born 15th, today
					// 10th, one month less.
					if (currentTime.Day - birthday.Day < 0)
					{
						months--;
					}

					// Borrowing a year keeps months within 0 to 11, e.g. Jan 2020 to Mar 2023
					// gives 3 years and 2 months.
					if (months < 0)
					{
						months += 12;
						years--;
					}

					if (years < 1)
					{
						// Show as weeks
						TimeSpan timeSpan = new TimeSpan(currentTime.Subtract(birthday).Ticks);
						// Whole weeks from total elapsed days, rounded down, so 13 days shows as
						// "1 uker".
						age = (timeSpan.Days / 7) + " uker";
					}
					else if (years < 3)
					{
						// Show as months
						age = ((years * 12) + months).ToString() + " måneder";
					}
					else
					{
						// Show as years
						age = years.ToString() + " år";
					}
				}
			}

			return age;
		}

		/// <summary>
		/// Returns the age of the patient in years.
		/// </summary>
		/// <param name="birthday">The date of birth. </param>
		/// <returns>Age in years. </returns>
		public static int Age(DateTime birthday)
		{
			int years = 0;
			if (birthday > DateTime.MinValue)
			{
				DateTime currentTime = ObjectFactory.GetInstance<IClock>().Now;
				if (birthday <= currentTime)
				{
					years = currentTime.Year - birthday.Year;
					int months = currentTime.Month - birthday.Month;

					if (currentTime.Day - birthday.Day < 0)
					{
						months--;
					}

					if (months < 0)
					{
						months += 12;
						years--;
					}
				}
			}

			return years;
		}
	}
}
