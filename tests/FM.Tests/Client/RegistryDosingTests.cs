/*
 * Checks the structured dosing helpers by their results. WeeklyDosingGenerator lays dosing periods
 * into Monday-to-Sunday weeks, with one dose string per day and a weekly total.
 * StructuredDosageConverter turns advanced periods and simple rows into Dosering elements and back
 * again. Every test builds its periods with Period and writes its expected day strings with Dose,
 * so the expected text follows the current culture's number format.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The structured dosing helpers the client's registry joins: the week layout (used to count
    /// the amount a dosing uses up and its end date) and the conversion between the editors and
    /// the prescription's Dosering elements.
    /// </summary>
    public class RegistryDosingTests
    {
        /// <summary>
        /// Wednesday 6 March 2024 is a mid-week start, so the first week has a Monday and a Tuesday
        /// before it that must stay empty.
        /// </summary>
        private static readonly DateTime Wed6March = new DateTime(2024, 3, 6);

        /// <summary>
        /// A null last day makes the period open-ended, and in the first test it then runs up to
        /// the generator's end date. A null pattern becomes a plain TreatmentDays, which the first
        /// test treats as dosing on every day.
        /// </summary>
        private static StructuredDosage Period(DateTime first, DateTime? last, double morning, double? evening = null, TreatmentDays pattern = null)
        {
            return new StructuredDosage
            {
                FirstDay = first,
                LastDay = last,
                Dosing = new TimeslotDosing { Morning = morning, Evening = evening },
                TreatmentDayPattern = pattern ?? new TreatmentDays()
            };
        }

        /// <summary>
        /// The expected text follows the current culture, so 1.5 reads "1,5" under a culture whose
        /// decimal separator is a comma.
        /// </summary>
        private static string Dose(double value) => value.ToString(CultureInfo.CurrentCulture);

        [Fact]
        public void Weeks_run_Monday_to_Sunday_and_each_day_takes_the_dose_of_its_period()
        {
            // The first period runs Wed 6 to Sun 10 March at 1 + 0.5 = 1.5 a day. The second
            // starts Mon 11 March with no last day, at 2 a day.
            var dosage = new List<StructuredDosage>
            {
                Period(Wed6March, new DateTime(2024, 3, 10), 1, 0.5),
                Period(new DateTime(2024, 3, 11), null, 2)
            };

            // The end date is Tue 12 March, so the result spans two weeks.
            var weeks = new WeeklyDosingGenerator().GetWeeklyDosing(Wed6March, new DateTime(2024, 3, 12), dosage);

            Assert.Equal(2, weeks.Count);
            // The first week begins Monday 4 March, two days before the start. Days without a dose
            // are null, not "0".
            Assert.Equal(new DateTime(2024, 3, 4), weeks[0].WeekBeginDate);
            Assert.Null(weeks[0].MondayDosing);
            Assert.Null(weeks[0].TuesdayDosing);
            Assert.Equal(Dose(1.5), weeks[0].WednesdayDosing);
            Assert.Equal(Dose(1.5), weeks[0].SundayDosing);
            // Wednesday to Sunday is five days at 1.5, so the total is 7.5.
            Assert.Equal(7.5, weeks[0].TotalAmountInWeek);
            Assert.Equal(Dose(2), weeks[1].MondayDosing);
            Assert.Equal(Dose(2), weeks[1].TuesdayDosing);
            Assert.Null(weeks[1].WednesdayDosing);
            // Only Mon 11 and Tue 12 fall before the end, so 2 × 2 = 4. Wednesday 13 lies after
            // the end date and is null.
            Assert.Equal(4, weeks[1].TotalAmountInWeek);
        }

        [Fact]
        public void Treatment_day_patterns_leave_days_without_dose_blank_or_zero_padded()
        {
            var generator = new WeeklyDosingGenerator();
            // The end is Tue 12 March, so the first week runs Wed 6 to Sun 10 and the second has
            // two days.
            var end = Wed6March.AddDays(6);

            // every third day from the first: Wed, Sat
            var interval = generator.GetWeeklyDosing(Wed6March, end, new List<StructuredDosage> { Period(Wed6March, null, 1, null, new TreatmentDaysInterval { DaysBetween = 3 }) });
            Assert.Equal(Dose(1), interval[0].WednesdayDosing);
            Assert.Null(interval[0].ThursdayDosing);
            Assert.Equal(Dose(1), interval[0].SaturdayDosing);

            // two days on, two off: Wed, Thu on; Fri, Sat off; Sun on
            var onOff = generator.GetWeeklyDosing(Wed6March, end, new List<StructuredDosage> { Period(Wed6March, null, 1, null, new TreatmentDaysOnOff { DaysOn = 2, DaysOff = 2 }) }, true);
            // The trailing true argument makes off days show as "0" instead of null. Tuesday,
            // which is before the start, stays null even so.
            Assert.Equal(Dose(1), onOff[0].ThursdayDosing);
            Assert.Equal(Dose(0), onOff[0].FridayDosing);
            Assert.Equal(Dose(1), onOff[0].SundayDosing);
            Assert.Null(onOff[0].TuesdayDosing);

            // Mondays only, one week on and one off
            var mondays = new TreatmentDaysFixedWeekdays { WeeksOn = 1, WeeksOff = 1 };
            // Index 0 stands for Monday, as the Monday assertions show. The weeks of 4, 11 and 18
            // March come out on, off, on.
            mondays.FixedWeekDays[0] = true;
            var weekly = generator.GetWeeklyDosing(new DateTime(2024, 3, 4), new DateTime(2024, 3, 24), new List<StructuredDosage> { Period(new DateTime(2024, 3, 4), null, 1, null, mondays) });
            Assert.Equal(Dose(1), weekly[0].MondayDosing);
            Assert.Null(weekly[1].MondayDosing);
            Assert.Equal(Dose(1), weekly[2].MondayDosing);
            // The off week has no dose on any day, so it reports IsEmpty.
            Assert.True(weekly[1].IsEmpty);
        }

        [Fact]
        public void Advanced_periods_become_Doserings_ending_the_day_after_their_last_day_and_convert_back()
        {
            var converter = new StructuredDosageConverter(null);
            var periods = new List<StructuredDosage>
            {
                Period(Wed6March, new DateTime(2024, 3, 10), 1, 0.5, new TreatmentDaysInterval { DaysBetween = 2 })
            };

            // The last day is 10 March and the interval pattern is 2.
            var doserings = converter.Convert(periods, null, null);

            var dosering = Assert.Single(doserings);
            Assert.Equal(Wed6March, dosering.Starttidspunkt.ToDateTime());
            // The end is the day after the last day: a last day of 10 March gives a Sluttidspunkt
            // of 11 March. Converting back takes the day off again.
            Assert.Equal(new DateTime(2024, 3, 11), dosering.Sluttidspunkt.ToDateTime());
            // There is one DoseFastTidspunkt per filled timeslot, morning before evening, and each
            // one carries the pattern's interval of 2.
            Assert.Equal(new[] { CodingSystems.TimeOfDay.Morgen.V, CodingSystems.TimeOfDay.Kveld.V }, dosering.DoseFastTidspunkt.Select(t => t.Tidsomrade.V));
            Assert.Equal(new double?[] { 1, 0.5 }, dosering.DoseFastTidspunkt.Select(t => t.Mengde.V));
            Assert.All(dosering.DoseFastTidspunkt, t => Assert.Equal(2, t.Intervall.V));

            var back = Assert.Single(converter.Convert(doserings));
            Assert.Equal(Wed6March, back.FirstDay);
            Assert.Equal(new DateTime(2024, 3, 10), back.LastDay);
            var slots = Assert.IsType<TimeslotDosing>(back.Dosing);
            Assert.Equal(1, slots.Morning);
            Assert.Equal(0.5, slots.Evening);
            Assert.Equal(2, Assert.IsType<TreatmentDaysInterval>(back.TreatmentDayPattern).DaysBetween);
        }

        [Fact]
        public void Simple_rows_are_counted_from_the_start_date_both_ways()
        {
            var converter = new StructuredDosageConverter(null);
            // The two rows are linked in both directions before conversion. The first row's stop
            // date of 7 March is set against the start date of 1 March.
            var first = new SimpleStructuredDose(null, null);
            var second = new SimpleStructuredDose(null, null);
            first.NextDose = second;
            second.PreviousDose = first;
            first.Morning = 1;
            first.SetTreatmentStopDate(new DateTime(2024, 3, 1), new DateTime(2024, 3, 7));
            second.Night = 2;

            // Counting from 1 March, the first row ends 8 March, the day after its stop date. The
            // second row starts that same day and has no end.
            var doserings = converter.Convert(new List<SimpleStructuredDose> { first, second }, new DateTime(2024, 3, 1), null, null);

            Assert.Equal(2, doserings.Count);
            Assert.Equal(new DateTime(2024, 3, 8), doserings[0].Sluttidspunkt.ToDateTime());
            Assert.Equal(new DateTime(2024, 3, 8), doserings[1].Starttidspunkt.ToDateTime());
            Assert.Null(doserings[1].Sluttidspunkt);

            // Converting back counts days from the start as day 1: 1 March is day 1, 7 March is
            // day 7 and 8 March is day 8. The open row's LastDay is null.
            var rows = converter.ConvertToSimpleDosing(doserings, new DateTime(2024, 3, 1));
            Assert.Equal(new int?[] { 1, 8 }, rows.Select(r => r.FirstDay));
            Assert.Equal(new int?[] { 7, null }, rows.Select(r => r.LastDay));
            Assert.Equal(2, rows[1].Night);
        }

        [Fact]
        public void Doserings_without_fixed_doses_are_no_structured_dosing()
        {
            var converter = new StructuredDosageConverter(null);
            // This Dosering has a start time but no DoseFastTidspunkt entries.
            var withoutDoses = new Dosering { Starttidspunkt = Wed6March.ToTs() };

            // Both a list holding only such a Dosering and an empty list give null, not an empty
            // result.
            Assert.Null(converter.Convert(new List<Dosering> { withoutDoses }, false));
            Assert.Null(converter.Convert(new List<Dosering>(), false));
        }
    }
}
