using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Common.Utilities
{
    /// <summary>
    /// This class contains methods to adjust structured dosing (dosering) definitions related to a start date.
    /// 
    /// This includes rewriting a whole doseringslinje, i.e. several dose definitions in relation to a start date,
    /// and shifting a whole doseringslinje package by a number of days.
    /// </summary>
    public class StructuredDosingRewriter : IRewriteStructuredDosering
    {
        /// <summary>
        /// Takes a Forskrivning and startDate. Adjusts the dosering elements in the Forskrivning according to the given startDate.
        /// </summary>
        /// <param name="forskrivning">The existing definition of this prescription</param>
        /// <param name="startDate">The new startdate</param>
        /// <param name="stopDate">optional: A possibly new stopDate</param>
        /// <returns>object with the input forskrivning possibly with a new structured dosering, see other members of object for secondary results.</returns>
        public RewriteStructuredDosingResult RewriteStructuredDosingForForskrivning(Forskrivning forskrivning, DateTime startDate, DateTime? stopDate)
        {
            // Default result is the unchanged forskrivning with no new dosing and a valid date
            // range; it is returned as-is when there is nothing to rewrite.
            var rr = new RewriteStructuredDosingResult(forskrivning, false, true, null);
            if (forskrivning != null && forskrivning.Dosering != null && forskrivning.Dosering.Any())
            {
                var doseringer = Rewrite(forskrivning.Dosering, startDate, stopDate);
                // The forskrivning is updated in place, so the caller's object carries the
                // rewritten list as well as the result.
                forskrivning.Dosering = doseringer.Item1;
                rr = new RewriteStructuredDosingResult(forskrivning, doseringer.Item2, doseringer.Item3, doseringer.Item4);
            }

            return rr;
        }

        /// <summary>
        /// Takes a list of Dosering and a startDate. Adjusts the dosering elements according to the given startDate.
        /// </summary>
        /// <param name="doserings">The existing doseringslinje, as in forskrivning.Dosering</param>
        /// <param name="startDate">The new startdate</param>
        /// <param name="stopDate">optional: A possibly new stopDate</param>
        /// <returns>object with the input doseringer possibly with a new structured dosering, see other members of object for secondary results.</returns>
        public RewriteStructuredDosingResult RewriteStructuredDosing(IList<Dosering> doserings, DateTime startDate, DateTime? stopDate)
        {
            // Null or empty input comes back untouched, flagged as valid with no new dosing.
            var rr = new RewriteStructuredDosingResult(doserings, false, true, null);
            if (doserings != null && doserings.Any())
            {
                var doseringer = Rewrite(doserings, startDate, stopDate);
                rr = new RewriteStructuredDosingResult(doseringer.Item1, doseringer.Item2, doseringer.Item3, doseringer.Item4);
            }

            return rr;
        }

        /// <summary>
        /// Takes a list of doseringer and a new start date. Adjusts the doseringer so that it has the new start date.
        /// 
        /// All doses are moved the same number of days as the start date changes.
        /// </summary>
        /// <param name="doserings">The original unchanced start dates with the structured dosing</param>
        /// <param name="newFirstDate">The new start date for the doserings</param>
        /// <returns>A new list of doseringer shifted a number of days equal to the start date change, plus a flag if anything changed.</returns>
        public Tuple<IList<Dosering>, bool> ShiftStructuredDosing(IList<Dosering> doserings, DateTime newFirstDate)
        {
            var res = new Tuple<IList<Dosering>, bool>(doserings, false);
            if (doserings != null && doserings.Any())
            {
                var firstDosering = doserings[0];
                if (firstDosering.Starttidspunkt != null)
                {
                    var firstDoseringDate = firstDosering.Starttidspunkt.ToDateTime();
                    if (firstDoseringDate != null)
                    {
                        // Fractional days are kept, so the time-of-day difference is shifted too;
                        // e.g. moving from 1 March 08:00 to 3 March 20:00 gives 2.5 days.
                        var daysOffset = (newFirstDate - firstDoseringDate.Value).TotalDays;
                        // The cast truncates, so an offset under one whole day (e.g. 0.5) counts
                        // as no change and nothing is shifted.
                        if ((int)daysOffset != 0)
                        {
                            // The doses are modified in place, so the original list's elements are
                            // shifted as well.
                            var offsetResult = OffsetDoseringByDays(doserings, daysOffset);
                            res = new Tuple<IList<Dosering>, bool>(offsetResult.Item1, true);
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the new list, whether the structured dosing changed, whether the date range is
        /// valid, and a shifted stop date (null unless the whole line was moved).
        /// </summary>
        private Tuple<List<Dosering>, bool, bool, DateTime?> Rewrite(IList<Dosering> doserings, DateTime startDate, DateTime? stopDate)
        {
            var isValidDateRange = true;
            var hasNewStructuredDosing = false;
            var doseringer = new List<Dosering>();
            DateTime? newStopDate = null;
            if (doserings != null && doserings.Count > 0)
            {
                var firstDosering = doserings.First();
                var firstTime = firstDosering.Starttidspunkt.ToDateTime();
                var lastDosering = doserings.Last();
                var lastSluttDateTime = lastDosering.Sluttidspunkt.ToDateTime();
                var lastStartDateTime = lastDosering.Starttidspunkt.ToDateTime();

                // Assumes the list is in chronological order: the first item gives the earliest
                // start and the last item the open end.
                if (firstTime != null && startDate.Date < firstTime.Value.Date)
                {
                    //new start date is prior existing first time/date. Cannot make room for shifting whole line, return dosering unchanged
                    doseringer = doserings.ToList();
                }
                else if (stopDate != null && startDate.Date >= (lastSluttDateTime != null ? lastSluttDateTime.Value.Date : startDate.Date) && stopDate.Value < startDate && firstTime != null)
                {
                    //new stopdate is prior to startdate and new startdate is after last Sluttidspunkt, shift the whole dosering line to the new window

                    var numberOfDays = (startDate - firstTime.Value.Date).TotalDays;
                    // The stop date moves by the same offset as the doses, e.g. a start 10 days
                    // after the first dose pushes the stop date 10 days later too.
                    newStopDate = stopDate.Value.AddDays(numberOfDays);
                    var dr = OffsetDoseringByDays(doserings, numberOfDays);
                    doseringer = dr.Item1;
                    hasNewStructuredDosing = dr.Item2;
                }
                else if (stopDate != null)
                {
                    //new start and stopp date means to just cut down the list of doses
                    isValidDateRange = false;
                    hasNewStructuredDosing = true;
                    // Trimming always marks the range invalid and flags new dosing, even if no
                    // dose was actually removed.
                    doseringer = CutAwayDoseringsPriorToDate(startDate, doserings);
                }
                else
                {
                    //consider last doser, because of the open end and the possibility of actiivities in the future
                    if (lastStartDateTime != null && lastStartDateTime.Value.Date <= startDate.Date)
                    {
                        //start date is after last dosering starttime
                        doserings[doserings.Count - 1].Starttidspunkt = startDate.ToTs();
                        // A last dose that has an end time is reported as new dosing, because its
                        // start time was just rewritten.
                        if (lastSluttDateTime != null)
                        {
                            hasNewStructuredDosing = true;
                        }

                        // Only a last dose whose start is before its end (or with no end) is kept;
                        // otherwise the result list stays empty.
                        if (lastSluttDateTime == null || startDate < lastSluttDateTime)
                        {
                            // Only the last dose is kept; any earlier doses are dropped from the
                            // result.
                            doseringer.Add(lastDosering);
                            if (doserings.Count > 1)
                            {
                                hasNewStructuredDosing = true; // Not all doses in doseringslinjen are to be planned
                            }
                        }
                    }
                    else if (lastStartDateTime != null && startDate.Date < lastStartDateTime.Value.Date)
                    {
                        hasNewStructuredDosing = true;
                        isValidDateRange = false;

                        doseringer = CutAwayDoseringsPriorToDate(startDate, doserings);
                    }
                }
            }

            return new Tuple<List<Dosering>, bool, bool, DateTime?>(doseringer, hasNewStructuredDosing, isValidDateRange, newStopDate);
        }

        private List<Dosering> CutAwayDoseringsPriorToDate(DateTime date, IList<Dosering> doserings)
        {
            var r = new List<Dosering>();
            foreach (var d in doserings)
            {
                // Doses that start on or after the date, or that have no start time, are kept
                // unchanged.
                if (d.Starttidspunkt.ToDateTime() != null && d.Starttidspunkt.ToDateTime().Value.Date < date.Date)
                {
                    // A dose ending on or before the date is dropped entirely; one still running
                    // past the date is clipped to start on the date.
                    if (d.Sluttidspunkt.ToDateTime() != null && !(d.Sluttidspunkt.ToDateTime().Value.Date > date.Date))
                    {
                        continue;
                    }

                    d.Starttidspunkt = date.ToTs();
                    r.Add(d);
                }
                else
                {
                    r.Add(d);
                }
            }

            return r;
        }

        private Tuple<List<Dosering>, bool> OffsetDoseringByDays(IList<Dosering> doserings, double numberOfDays)
        {
            var r = new List<Dosering>();
            var hasNewSluttValue = false;
            foreach (var d in doserings)
            {
                if (d.Starttidspunkt.ToDateTime() != null)
                {
                    // Doses with no start time are kept as they are, and their end time is not
                    // shifted either.
                    d.Starttidspunkt = d.Starttidspunkt.ToDateTime().Value.AddDays(numberOfDays).ToTs();
                    if (d.Sluttidspunkt.ToDateTime() != null)
                    {
                        // The flag only reports that at least one end time was shifted, not that
                        // any dose changed.
                        hasNewSluttValue = true;
                        d.Sluttidspunkt = d.Sluttidspunkt.ToDateTime().Value.AddDays(numberOfDays).ToTs();
                    }
                }

                r.Add(d);
            }

            return new Tuple<List<Dosering>, bool>(r, hasNewSluttValue);
        }
    }
}
