using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing
{
    /// <summary>
    /// Lays a structured dosing out as calendar weeks (Monday to Sunday) between two dates, both
    /// included: each day shows the day's total dose of the dosing period it falls in, when the
    /// period's treatment-day pattern makes it a treatment day. Days outside the dates are blank;
    /// days inside with no dose are blank, or "0" when zero padding is asked for.
    /// </summary>
    public class WeeklyDosingGenerator : IWeeklyDosingGenerator
    {
        public List<WeeklyDosing> GetWeeklyDosing(DateTime beginDate, DateTime endDate, List<StructuredDosage> dosage, bool zeroPadGaps = false)
        {
            var weeks = new List<WeeklyDosing>();
            var first = beginDate.Date;
            var last = endDate.Date;
            var weekCounter = 1;
            for (var monday = GetFirstDateOfWeek(first); monday <= last; monday = monday.AddDays(7), weekCounter++)
            {
                var days = new string[7];
                double total = 0;
                for (var i = 0; i < 7; i++)
                {
                    var day = monday.AddDays(i);
                    if (day < first || day > last)
                    {
                        continue;
                    }

                    var dose = GetDoseForDay(day, dosage);
                    if (dose.HasValue)
                    {
                        days[i] = dose.Value.ToString(CultureInfo.CurrentCulture);
                        total += dose.Value;
                    }
                    else if (zeroPadGaps)
                    {
                        days[i] = 0.ToString(CultureInfo.CurrentCulture);
                    }
                }

                var sunday = monday.AddDays(6);
                weeks.Add(new WeeklyDosing
                {
                    WeekBeginDate = monday,
                    WeekEndDate = sunday,
                    WeekDescription = GetWeekDescription(monday, sunday, weekCounter),
                    MondayDosing = days[0],
                    TuesdayDosing = days[1],
                    WednesdayDosing = days[2],
                    ThursdayDosing = days[3],
                    FridayDosing = days[4],
                    SaturdayDosing = days[5],
                    SundayDosing = days[6],
                    IsEmpty = days.All(string.IsNullOrEmpty),
                    TotalAmountInWeek = total
                });
            }
            return weeks;
        }

        /// <summary>
        /// Weeks start on Monday.
        /// </summary>
        public DateTime GetFirstDateOfWeek(DateTime dayInWeek)
        {
            var daysSinceMonday = ((int)dayInWeek.DayOfWeek + 6) % 7;
            return dayInWeek.Date.AddDays(-daysSinceMonday);
        }

        public string GetWeekDescription(DateTime begin, DateTime end, int weekCounter)
        {
            return string.Format("{0} ({1:dd.MM.yyyy} - {2:dd.MM.yyyy})", I18NProperties.Instance.S15AKWeekNumber(weekCounter), begin, end);
        }

        /// <summary>
        /// The day's total dose of the first dosing period that covers the day (its last day
        /// included), or null when none does, its dosing is empty or the day is no treatment day.
        /// </summary>
        private double? GetDoseForDay(DateTime day, IEnumerable<StructuredDosage> dosage)
        {
            var period = (dosage ?? Enumerable.Empty<StructuredDosage>()).FirstOrDefault(x =>
                x != null && x.FirstDay.HasValue && x.FirstDay.Value.Date <= day &&
                (!x.LastDay.HasValue || day <= x.LastDay.Value.Date));
            if (period?.Dosing == null || period.Dosing.IsEmpty || !IsTreatmentDay(period, day))
            {
                return null;
            }
            return period.Dosing.TotalDosingPerDay;
        }

        /// <summary>
        /// Interval: every n-th day from the first day. Days on/off: a cycle of n days with dose
        /// and m days without, from the first day. Fixed weekdays: the ticked weekdays (Monday
        /// first), in weeks on/off counted from the first day's week when those are set.
        /// </summary>
        private bool IsTreatmentDay(StructuredDosage period, DateTime day)
        {
            var firstDay = period.FirstDay.Value.Date;
            var dayNumber = (int)(day - firstDay).TotalDays;

            var interval = period.TreatmentDayPattern as TreatmentDaysInterval;
            if (interval != null)
            {
                var step = interval.DaysBetween.GetValueOrDefault(1);
                return step <= 1 || dayNumber % step == 0;
            }

            var onOff = period.TreatmentDayPattern as TreatmentDaysOnOff;
            if (onOff != null && onOff.DaysOn.GetValueOrDefault() > 0)
            {
                var cycle = onOff.DaysOn.Value + onOff.DaysOff.GetValueOrDefault();
                return dayNumber % cycle < onOff.DaysOn.Value;
            }

            var weekdays = period.TreatmentDayPattern as TreatmentDaysFixedWeekdays;
            if (weekdays != null)
            {
                var weekdayIndex = ((int)day.DayOfWeek + 6) % 7;
                if (!weekdays.FixedWeekDays[weekdayIndex])
                {
                    return false;
                }
                if (weekdays.WeeksOn.GetValueOrDefault() > 0)
                {
                    var weekNumber = (int)(GetFirstDateOfWeek(day) - GetFirstDateOfWeek(firstDay)).TotalDays / 7;
                    var cycle = weekdays.WeeksOn.Value + weekdays.WeeksOff.GetValueOrDefault();
                    return weekNumber % cycle < weekdays.WeeksOn.Value;
                }
            }
            return true;
        }
    }
}
