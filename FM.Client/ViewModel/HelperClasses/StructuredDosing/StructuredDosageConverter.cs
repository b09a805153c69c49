/*
 * Translates dosing in both directions between Dosering records and the client's editor models.
 * StructuredDosage periods and SimpleStructuredDose table rows become Dosering lists, and Dosering
 * lists become those models again or an AdvancedStructuredDosingInfo. Editor periods name their
 * last day inclusively, so writing adds one day to make Sluttidspunkt and reading subtracts one.
 * Amounts go into DoseFastTidspunkt entries tagged with a time-of-day code or an exact clock time;
 * a treatment-day pattern is written onto every entry and read back from the first one only. The
 * dose unit is taken from the first amount that names one and looked up in the injected coding
 * systems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;
using VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing;
using CS = FM.Common.DataModel.Stds.CS;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing
{
    /// <summary>
    /// Converts between the prescription's structured dosing (Dosering elements, as the
    /// prescription registry reads them) and the client's editors: the advanced dosing periods
    /// (S78), the simple four-a-day table (C11) and short doses (kortdoser).
    /// <para>A Dosering covers the days from its start time up to, not including, its end time;
    /// an editor period's last day is included, so the end time is the day after it. Doses at a
    /// part of the day carry the time-of-day code; doses at a clock time are given exactly. A
    /// period's treatment days become an interval (every n-th day), days on/off (FastDose
    /// DagerPa/DagerAv) or fixed weekdays (FastDose FasteUkedager, with weeks on/off as days).</para>
    /// </summary>
    public class StructuredDosageConverter : IStructuredDosageConverter
    {
        /// <summary>
        /// Used to look up dose units by code and passed on to the SimpleStructuredDose rows built
        /// here, which look units up by display name.
        /// </summary>
        private readonly ICodingSystems codingSystems;

        public StructuredDosageConverter(ICodingSystems codingSystems)
        {
            this.codingSystems = codingSystems;
        }

        /// <summary>
        /// Ordered Monday to Sunday; index i matches FixedWeekDays[i] both when writing and when
        /// reading, so reordering this array would shift the days.
        /// </summary>
        private static readonly CodedValue[] WeekDays =
        {
            CodingSystems.WeekDays.Monday, CodingSystems.WeekDays.Tuesday, CodingSystems.WeekDays.Wednesday, CodingSystems.WeekDays.Thursday,
            CodingSystems.WeekDays.Friday, CodingSystems.WeekDays.Saturday, CodingSystems.WeekDays.Sunday
        };

        /// <summary>
        /// Each non-empty period with non-empty dosing becomes one Dosering carrying the same
        /// doseBy and comment; null input or only empty periods give an empty list.
        /// </summary>
        public IList<Dosering> Convert(IList<StructuredDosage> structuredDosage, CS doseBy, string comment)
        {
            var doserings = new List<Dosering>();
            foreach (var dosage in (structuredDosage ?? new List<StructuredDosage>()).Where(x => x != null && !x.IsEmpty && x.Dosing != null && !x.Dosing.IsEmpty))
            {
                var dosering = NewDosering(dosage.FirstDay, dosage.LastDay, doseBy, comment);
                // Clock-time doses are anchored to the period's first day, or to today when that
                // is null.
                foreach (var dose in ToDoseTimes(dosage.Dosing, dosage.DoseUnit, dosage.FirstDay))
                {
                    // The period's treatment-day pattern is set on each dose entry, not on the
                    // Dosering itself.
                    ApplyTreatmentDays(dose, dosage.TreatmentDayPattern);
                    dosering.DoseFastTidspunkt.Add(dose);
                }
                doserings.Add(dosering);
            }
            return doserings;
        }

        /// <summary>
        /// Row days are only offsets from startDate, so without it nothing can be placed and the
        /// list is empty; rows without a dose or a FirstDay are skipped.
        /// </summary>
        public IList<Dosering> Convert(IList<SimpleStructuredDose> structuredDosings, DateTime? startDate, CS doseBy, string comment)
        {
            var doserings = new List<Dosering>();
            if (!startDate.HasValue)
            {
                return doserings;
            }

            foreach (var dose in (structuredDosings ?? new List<SimpleStructuredDose>()).Where(x => x != null && x.HasDose && x.FirstDay.HasValue))
            {
                // Day 1 is the start date.
                var firstDay = startDate.Value.Date.AddDays(dose.FirstDay.Value - 1);
                // Example: for start date S, FirstDay 3 and LastDay 7 give S+2 to S+6, and
                // NewDosering stores Sluttidspunkt as S+7; an empty LastDay leaves the period
                // open.
                var lastDay = dose.LastDay.HasValue ? startDate.Value.Date.AddDays(dose.LastDay.Value - 1) : (DateTime?)null;
                var dosering = NewDosering(firstDay, lastDay, doseBy, comment);
                // Only the four slots of the simple table are written; a slot without an amount
                // adds no entry, and each entry uses the row's own unit.
                AddSlot(dosering, dose.Morning, CodingSystems.TimeOfDay.Morgen, dose.DoseUnit);
                AddSlot(dosering, dose.Midday, CodingSystems.TimeOfDay.MidtPaDagen, dose.DoseUnit);
                AddSlot(dosering, dose.Evening, CodingSystems.TimeOfDay.Kveld, dose.DoseUnit);
                AddSlot(dosering, dose.Night, CodingSystems.TimeOfDay.Natt, dose.DoseUnit);
                doserings.Add(dosering);
            }
            return doserings;
        }

        /// <summary>
        /// Null when the dosing cannot be shown as structured dosing: none given, a period without
        /// a start time, or a period with no fixed doses.
        /// </summary>
        public AdvancedStructuredDosingInfo Convert(IList<Dosering> doserings, bool notToBeCombinedWithOtherMeds)
        {
            // A single period without a start time or without any fixed dose rejects the whole
            // list, not just that period.
            if (doserings == null || !doserings.Any() ||
                doserings.Any(d => d.Starttidspunkt?.ToDateTime() == null || d.DoseFastTidspunkt == null || !d.DoseFastTidspunkt.Any()))
            {
                return null;
            }

            // Dose-by and comment come from the first period that has a rule; rules on later
            // periods are not read.
            var regel = doserings.Select(d => d.Doseringsregel).FirstOrDefault(r => r != null);
            return new AdvancedStructuredDosingInfo
            {
                Doserings = doserings,
                DoseBy = regel?.DoseresEtter,
                DoseByComment = regel?.Merknad,
                NotToBeCombinedWithOtherMedications = notToBeCombinedWithOtherMeds,
                DoseUnit = GetDoseUnitForDosering(doserings)
            };
        }

        /// <summary>
        /// Rows count days from relativeStartDate, else from the earliest period start, else from
        /// today; periods are sorted by start and chained through PreviousDose and NextDose. Only
        /// the four simple slots are read, so other time-of-day entries and clock-time doses are
        /// dropped.
        /// </summary>
        public IList<SimpleStructuredDose> ConvertToSimpleDosing(IList<Dosering> structuredDosage, DateTime? relativeStartDate)
        {
            var doses = new List<SimpleStructuredDose>();
            if (structuredDosage == null || !structuredDosage.Any())
            {
                return doses;
            }

            var doseUnit = GetDoseUnitForDosering(structuredDosage);
            // Min over an empty sequence of nullable dates returns null, so when no period has a
            // start time the base falls through to today instead of throwing.
            var start = (relativeStartDate ?? structuredDosage.Select(d => d.Starttidspunkt.ToDateTime()).Where(d => d.HasValue).Min()) ?? DateTime.Today;
            SimpleStructuredDose previous = null;
            foreach (var dosering in structuredDosage.OrderBy(d => d.Starttidspunkt.ToDateTime()))
            {
                // A period without a start time lands on day 1 of the base date.
                var first = dosering.Starttidspunkt.ToDateTime() ?? start;
                // Example: for base S, a period starting S+4 and ending (exclusively) S+10 gives
                // FirstDay 5 and LastDay 10, because its last included day is S+9.
                var end = dosering.Sluttidspunkt.ToDateTime();
                // The row works its period out again when a dose is set, so the period is set
                // after the doses.
                var dose = new SimpleStructuredDose(codingSystems, doseUnit)
                {
                    PreviousDose = previous,
                    Morning = SlotAmount(dosering, CodingSystems.TimeOfDay.Morgen),
                    Midday = SlotAmount(dosering, CodingSystems.TimeOfDay.MidtPaDagen),
                    Evening = SlotAmount(dosering, CodingSystems.TimeOfDay.Kveld),
                    Night = SlotAmount(dosering, CodingSystems.TimeOfDay.Natt),
                    FirstDay = (first.Date - start.Date).Days + 1,
                    LastDay = end.HasValue ? (int?)((end.Value.Date.AddDays(-1) - start.Date).Days + 1) : null
                };
                // The forward link is set only now, so the previous row's LastDay setter, which
                // already ran, did not re-derive this row's FirstDay.
                if (previous != null)
                {
                    previous.NextDose = dose;
                }
                doses.Add(dose);
                previous = dose;
            }
            return doses;
        }

        /// <summary>
        /// Null gives an empty list. Every period gets the same unit, the first one found across
        /// all periods, and each becomes a StructuredDosage with absolute dates, sorted by start
        /// and chained both ways.
        /// </summary>
        public IList<StructuredDosage> Convert(IList<Dosering> structuredDosings)
        {
            var dosages = new List<StructuredDosage>();
            if (structuredDosings == null)
            {
                return dosages;
            }

            var doseUnit = GetDoseUnitForDosering(structuredDosings);
            StructuredDosage previous = null;
            foreach (var dosering in structuredDosings.OrderBy(d => d.Starttidspunkt.ToDateTime()))
            {
                // Sluttidspunkt is exclusive, so LastDay is the day before it; a missing end
                // leaves LastDay null.
                var end = dosering.Sluttidspunkt.ToDateTime();
                var dosage = new StructuredDosage
                {
                    FirstDay = dosering.Starttidspunkt.ToDateTime(),
                    LastDay = end?.Date.AddDays(-1),
                    DoseUnit = doseUnit,
                    Dosing = ToDosingPerDay(dosering),
                    TreatmentDayPattern = ToTreatmentDays(dosering),
                    PreviousDose = previous
                };
                if (previous != null)
                {
                    previous.NextDose = dosage;
                }
                dosages.Add(dosage);
                previous = dosage;
            }
            return dosages;
        }

        /// <summary>
        /// The short dose's own structured dosing, when FEST gives one; null otherwise.
        /// </summary>
        public AdvancedStructuredDosingInfo Convert(KortdoseAndDoseUnit kortdoseAndDoseUnit)
        {
            // A null anywhere along the chain, or only null Dosering entries, gives null.
            var doserings = kortdoseAndDoseUnit?.ShortDoseEncoding?.Periods?
                .Select(p => p.Dosering)
                .Where(d => d != null)
                .ToList();
            if (doserings == null || !doserings.Any())
            {
                return null;
            }

            // A unit given on the short dose wins over the one read from its periods.
            return new AdvancedStructuredDosingInfo
            {
                Doserings = doserings,
                DoseUnit = kortdoseAndDoseUnit.DoseUnit ?? GetDoseUnitForDosering(doserings),
                KortdoseToLinkToMedicine = kortdoseAndDoseUnit
            };
        }

        /// <summary>
        /// The unit of the first dose amount, as the dose unit code list names it.
        /// </summary>
        public CodedValue GetDoseUnitForDosering(IEnumerable<Dosering> doserings)
        {
            // Searches the entries of all periods in order; the first non-empty unit code wins,
            // and any different later units are ignored.
            var unit = doserings?
                .SelectMany(d => d.DoseFastTidspunkt ?? new List<DoseFastTidspunkt>())
                .Select(t => t.Mengde?.U)
                .FirstOrDefault(u => !string.IsNullOrEmpty(u));
            if (unit == null)
            {
                return null;
            }
            // A code missing from the list becomes a value whose code and display name are both
            // the raw unit text, so it can still be shown.
            return codingSystems.DoseringEnhet.FromValue(unit) ?? new CodedValue { V = unit, DN = unit };
        }

        private static Dosering NewDosering(DateTime? firstDay, DateTime? lastDay, CS doseBy, string comment)
        {
            // Times are cut to the date, and the end is the day after lastDay, so the stored range
            // excludes its end; the readers subtract that day again.
            var dosering = new Dosering
            {
                Starttidspunkt = firstDay?.Date.ToTs(),
                Sluttidspunkt = lastDay?.Date.AddDays(1).ToTs()
            };
            // A rule is attached only when there is a dose-by or a comment; otherwise
            // Doseringsregel stays unset.
            if (doseBy != null || !string.IsNullOrEmpty(comment))
            {
                dosering.Doseringsregel = new Doseringsregel { DoseresEtter = doseBy, Merknad = comment };
            }
            return dosering;
        }

        private static void AddSlot(Dosering dosering, double? amount, CodedValue timeOfDay, CodedValue doseUnit)
        {
            if (amount.HasValue)
            {
                dosering.DoseFastTidspunkt.Add(NewDoseTime(amount.Value, doseUnit, timeOfDay));
            }
        }

        private static DoseFastTidspunkt NewDoseTime(double amount, CodedValue doseUnit, CodedValue timeOfDay)
        {
            return new DoseFastTidspunkt
            {
                Mengde = new PQ { V = amount, U = doseUnit?.V },
                Tidsomrade = timeOfDay == null ? null : new CS { V = timeOfDay.V, DN = timeOfDay.DN },
                GisEksakt = false
            };
        }

        private static IEnumerable<DoseFastTidspunkt> ToDoseTimes(DosingPerDay dosing, CodedValue doseUnit, DateTime? firstDay)
        {
            var timeslot = dosing as TimeslotDosing;
            if (timeslot != null)
            {
                // Six slots for the advanced editor, against four in the simple table; the order
                // is morning to night.
                var slots = new[]
                {
                    Tuple.Create(timeslot.Morning, CodingSystems.TimeOfDay.Morgen),
                    Tuple.Create(timeslot.MidMorning, CodingSystems.TimeOfDay.Formiddag),
                    Tuple.Create(timeslot.Midday, CodingSystems.TimeOfDay.MidtPaDagen),
                    Tuple.Create(timeslot.Afternoon, CodingSystems.TimeOfDay.Ettermiddag),
                    Tuple.Create(timeslot.Evening, CodingSystems.TimeOfDay.Kveld),
                    Tuple.Create(timeslot.Night, CodingSystems.TimeOfDay.Natt)
                };
                return slots.Where(s => s.Item1.HasValue).Select(s => NewDoseTime(s.Item1.Value, doseUnit, s.Item2)).ToList();
            }

            var fixedTime = dosing as FixedTimeDosing;
            if (fixedTime != null)
            {
                // A clock-time dose carries a full timestamp: its time of day added to the
                // period's first date, or to today.
                var day = (firstDay ?? DateTime.Today).Date;
                // A dose missing either an amount or a time is dropped without notice.
                return fixedTime.Doses.Where(d => !d.IsEmpty && d.Dose.HasValue && d.Time.HasValue).Select(d =>
                {
                    var doseTime = NewDoseTime(d.Dose.Value, doseUnit, null);
                    doseTime.Klokkeslett = day.Add(d.Time.Value);
                    doseTime.GisEksakt = true;
                    return doseTime;
                }).ToList();
            }
            // Any other dosing type gives no entries, so the caller still emits a Dosering with no
            // doses for it.
            return new List<DoseFastTidspunkt>();
        }

        private static void ApplyTreatmentDays(DoseFastTidspunkt dose, TreatmentDays pattern)
        {
            // Patterns are tried in the order interval, days on/off, fixed weekdays, and the first
            // whose key value is set wins; a plain TreatmentDays or an all-false weekday set
            // leaves the entry without a pattern.
            var interval = pattern as TreatmentDaysInterval;
            if (interval?.DaysBetween != null)
            {
                dose.Intervall = new PQ { V = interval.DaysBetween.Value, U = CodingSystems.TimeUnit.Day.V };
                return;
            }

            var onOff = pattern as TreatmentDaysOnOff;
            if (onOff?.DaysOn != null)
            {
                dose.FastDose = new FastDose { DagerPa = onOff.DaysOn, DagerAv = onOff.DaysOff };
                return;
            }

            var weekdays = pattern as TreatmentDaysFixedWeekdays;
            if (weekdays != null && weekdays.FixedWeekDays.Any(x => x))
            {
                var fastDose = new FastDose();
                for (var i = 0; i < 7; i++)
                {
                    if (weekdays.FixedWeekDays[i])
                    {
                        fastDose.FasteUkedager.Add(new CS { V = WeekDays[i].V, DN = WeekDays[i].DN });
                    }
                }
                if (weekdays.WeeksOn.HasValue)
                {
                    // Weeks are stored as days: 2 weeks on and 1 off give DagerPa 14 and DagerAv
                    // 7. A missing WeeksOff counts as 0, and without WeeksOn neither value is set.
                    fastDose.DagerPa = weekdays.WeeksOn * 7;
                    fastDose.DagerAv = weekdays.WeeksOff.GetValueOrDefault() * 7;
                }
                dose.FastDose = fastDose;
            }
        }

        private static double? SlotAmount(Dosering dosering, CodedValue timeOfDay)
        {
            // Matches by code only; when a period has several entries for the same time of day,
            // only the first amount is read.
            return dosering.DoseFastTidspunkt?.FirstOrDefault(t => t.Tidsomrade != null && t.Tidsomrade.V == timeOfDay.V)?.Mengde?.V;
        }

        private static DosingPerDay ToDosingPerDay(Dosering dosering)
        {
            var times = dosering.DoseFastTidspunkt ?? new List<DoseFastTidspunkt>();
            // One clock-time entry without a time-of-day code turns the whole period into
            // fixed-time dosing; every entry with a clock time is then taken, and slot-only
            // entries are dropped.
            if (times.Any(t => t.Tidsomrade == null && t.Klokkeslett.HasValue))
            {
                var fixedTime = new FixedTimeDosing();
                foreach (var t in times.Where(t => t.Klokkeslett.HasValue))
                {
                    // Only the time of day is kept; the date part of Klokkeslett is discarded.
                    fixedTime.Doses.Add(new TimedDose { Dose = t.Mengde?.V, Time = t.Klokkeslett.Value.TimeOfDay });
                }
                return fixedTime;
            }

            return new TimeslotDosing
            {
                Morning = SlotAmount(dosering, CodingSystems.TimeOfDay.Morgen),
                MidMorning = SlotAmount(dosering, CodingSystems.TimeOfDay.Formiddag),
                Midday = SlotAmount(dosering, CodingSystems.TimeOfDay.MidtPaDagen),
                Afternoon = SlotAmount(dosering, CodingSystems.TimeOfDay.Ettermiddag),
                Evening = SlotAmount(dosering, CodingSystems.TimeOfDay.Kveld),
                Night = SlotAmount(dosering, CodingSystems.TimeOfDay.Natt)
            };
        }

        private static TreatmentDays ToTreatmentDays(Dosering dosering)
        {
            // Only the first entry's pattern is read, matching the writer, which puts the same
            // pattern on every entry.
            var time = dosering.DoseFastTidspunkt?.FirstOrDefault();
            if (time == null)
            {
                return new TreatmentDays();
            }

            // An interval of 1 or less is not taken as an interval and falls through to the
            // FastDose check; a fractional interval is truncated by the cast.
            if (time.Intervall?.V != null && time.Intervall.V.Value > 1)
            {
                return new TreatmentDaysInterval { DaysBetween = (int)time.Intervall.V.Value };
            }

            if (time.FastDose != null)
            {
                if (time.FastDose.FasteUkedager.Any())
                {
                    // Integer division: 14 days give 2 weeks, a count that is not a multiple of 7
                    // is rounded down, and null stays null.
                    var weekdays = new TreatmentDaysFixedWeekdays
                    {
                        WeeksOn = time.FastDose.DagerPa / 7,
                        WeeksOff = time.FastDose.DagerAv / 7
                    };
                    for (var i = 0; i < 7; i++)
                    {
                        // Days are matched by code, so display names play no part.
                        weekdays.FixedWeekDays[i] = time.FastDose.FasteUkedager.Any(d => d.V == WeekDays[i].V);
                    }
                    return weekdays;
                }
                // A FastDose without weekdays is read as days on and off.
                return new TreatmentDaysOnOff { DaysOn = time.FastDose.DagerPa, DaysOff = time.FastDose.DagerAv };
            }
            return new TreatmentDays();
        }
    }
}
