/*
 * Computes week numbers with weeks starting on Monday, where week 1 is the first week holding at
 * least four days of the year. It also maps week numbers back to the Monday that starts them.
 */
using System;
using System.Globalization;

namespace FM.Client.ViewModel.HelperClasses.S91 {
    public static class WeekOfYearHelper {
        public static int GetWeekOfYear(DateTime dateTime) {
            CultureInfo ci = CultureInfo.InvariantCulture;
            return ci.Calendar.GetWeekOfYear(dateTime, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        public static DateTime FirstDateOfWeek(int yearNumber, int weekNumber) {
            var jan1 = new DateTime(yearNumber, 1, 1);
            // Offset from January 1 to the Thursday of its Monday-based week, from -3 to +4. For
            // example, a Saturday (6) gives -2, landing on December 30 of the previous year.
            int daysOffset = (int)DayOfWeek.Thursday - (int)jan1.DayOfWeek;

            var firstThursday = jan1.AddDays(daysOffset);
            var cal = CultureInfo.CurrentCulture.Calendar;
            int firstWeek = cal.GetWeekOfYear(firstThursday, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);

            var weekNum = weekNumber;
            // The week holding the first Thursday is week 1 under this rule, so week 1 maps to
            // that Thursday and each later week adds 7 days. Stepping back 3 days then gives the
            // Monday.
            if (firstWeek <= 1) {
                weekNum -= 1;
            }
            var result = firstThursday.AddDays(weekNum * 7);
            return result.AddDays(-3);
        }

        public static int LowestWeekOfYear(int year) {
            DateTime firstDayOfFirstWeek = FirstDateOfWeek(year, 1);
            // Returns 2 when the Monday of week 1 falls in the previous year, as in the Saturday
            // example.
            return firstDayOfFirstWeek.Year == year ? 1 : 2;
        }

        public static int HighestWeekOfYear(int year) {
            return GetWeekOfYear(new DateTime(year, 12, 31));
        }

        public static DateTime FirstWeekOfYearDate(int value) {
            return FirstDateOfWeek(value, LowestWeekOfYear(value));
        }
    }
}
