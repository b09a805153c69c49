/*
 * Declares a contract that groups StructuredDosage entries into WeeklyDosing items between two
 * dates, with helpers for the first date of a week and a week label.
 */
using System;
using System.Collections.Generic;
using VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing
{
    public interface IWeeklyDosingGenerator
    {
        /// <summary>
        /// zeroPadGaps defaults to false.
        /// </summary>
        List<WeeklyDosing> GetWeeklyDosing(DateTime beginDate, DateTime endDate, List<StructuredDosage> dosage, bool zeroPadGaps = false);
        DateTime GetFirstDateOfWeek(DateTime dayInWeek);
        string GetWeekDescription(DateTime begin, DateTime end, int weekCounter);
    }
}
