/*
 * Decides whether a dosing list made of fixed doses on named weekdays may be renewed or sent. Each
 * check first builds a weekday-to-dose map, which is null when the list is empty or a weekday is
 * null or repeated, and a null map always fails the check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Stds;

namespace FM.Common.Utilities
{
	public class AnticoagulantDosingValidator : IValidateAnticoagulantDosing
	{
		public bool CanRenew(IList<Dosering> doseringList)
		{
			return IsValidAkDosering(doseringList);
		}

		public bool IsValidAkDosering(Resept prescription)
		{
			return prescription?.ReseptDokLegemiddel?.Forskrivning != null && IsValidAkDosering(prescription.ReseptDokLegemiddel.Forskrivning.Dosering);
		}

		public bool CanBeSent(IList<Dosering> doseringList, DateTime? stopDate)
		{

			var weekDays = CollectWeekDays(doseringList);
			if (weekDays != null && weekDays.Any())
			{
				if (stopDate.HasValue && stopDate != DateTime.MinValue)
				{
					// A stop date within six days of the first dosing start shortens the required
					// week; a later or missing stop date needs all seven weekdays.
					if (doseringList.FirstOrDefault()?.Starttidspunkt?.ToDateTime().Value.AddDays(6) >= stopDate.Value)
					{
						var startTimeStamp = doseringList.FirstOrDefault().Starttidspunkt.ToDateTime().Value;
						var weekDaysStopDate = startTimeStamp.AddDays(6);
						var weekDaysAfterStopDate = new List<DayOfWeek>();
						// Walks back from start plus six days to the stop date, excluding the stop
						// day itself. Example: start Monday and stop Thursday give Sunday,
						// Saturday and Friday, so three days drop out and four weekdays must be
						// covered.
						for (var i = weekDaysStopDate; i.Date != stopDate.Value.Date; i = i.AddDays(-1))
						{
							weekDaysAfterStopDate.Add(i.DayOfWeek);
						}

						var daysCount = 7 - weekDaysAfterStopDate.Count();

						// Each weekday key must parse as a DayOfWeek name, otherwise Enum.Parse
						// throws.
						return weekDays.Where(x => !weekDaysAfterStopDate.Contains((DayOfWeek)Enum.Parse(typeof(DayOfWeek), x.Key))).Count() >= daysCount;
					}
				}

				return weekDays.Count == 7;
			}

			return false;
		}

		private static bool IsValidAkDosering(IList<Dosering> doseringList)
		{
			var weekDays = CollectWeekDays(doseringList);

			// Passes for a map holding one to seven weekday entries.
			return weekDays != null && weekDays.Any() && (weekDays.Count == 7 || weekDays.Count < 7);
		}

		private static Dictionary<string, double?> CollectWeekDays(IList<Dosering> doseringList)
		{
			if (doseringList == null || !doseringList.Any())
			{
				return null;
			}

			var daysAndDoses = new Dictionary<string, double?>();
			foreach (Dosering dose in doseringList)
			{
				foreach (var doseFastTidspunkt in dose.DoseFastTidspunkt)
				{
					if (doseFastTidspunkt.FastDose?.FasteUkedager != null)
					{
						foreach (CS day in doseFastTidspunkt.FastDose.FasteUkedager)
						{
							if (day != null && !daysAndDoses.ContainsKey(day.V))
							{
								daysAndDoses.Add(day.V, doseFastTidspunkt.Mengde.V);
							}
							else
							{
								return null;
							}
						}
					}
				}
			}

			return daysAndDoses;
		}
	}
}
