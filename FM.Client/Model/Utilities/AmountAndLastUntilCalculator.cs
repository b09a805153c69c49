/*
 * Turns a short-dose schedule into prescription figures. The schedule is a sequence of periods,
 * each with a day count and an amount. From it the code works out the date a prescription lasts
 * until, the yearly usage, the total prescribed over all dispensings, and the amount or number of
 * packages needed to last until a given date. Amounts given as package counts are first turned
 * into a quantity from the single package description and then converted to dose units by the
 * injected converter. The reverse path converts dose units to a prescription unit and then to
 * packages. Dates start from the later of the treatment start and the injected clock's today.
 */
namespace FM.Client.Model.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.Framework;
    using FM.Common.Utilities;

    using CodedValue = FM.Common.DataModel.CodedValue;
    using PhysicalQuantity = FM.Common.DataModel.PhysicalQuantity;

    public class AmountAndLastUntilCalculator : IAmountAndLastUntilCalculator
    {
        private readonly IConvertPackageQuantityToDoseAmount converterPq2Da;
        private readonly IConvertDoseAmountToPackageQuantity converterDa2Pq;
        private readonly IClock clock;

        public AmountAndLastUntilCalculator(
            IConvertPackageQuantityToDoseAmount converterPq2Da, IConvertDoseAmountToPackageQuantity converterDa2Pq, IClock clock)
        {
            this.converterPq2Da = converterPq2Da;
            this.converterDa2Pq = converterDa2Pq;
            this.clock = clock;
        }

        /// <summary>
        /// Returns the inclusive last day of treatment. A schedule limited to its own days wins
        /// outright. Otherwise the prescribed quantity is converted to dose units and spread over
        /// the periods, or a year is assumed when coverAYear is set.
        /// </summary>
        public DateTime? CalculateLastUntil(
            ShortDoseEncoding kortDoseData,
            PhysicalQuantity prescribedAmount,
            int reiterations,
            CodedValue galenicForm,
            CodedValue doseUnit,
            bool coverAYear,
            DateTime? treatmentStartDate)
        {
            var fixedRender = this.CalculateEndDateForKortDose(kortDoseData, treatmentStartDate);
            if (fixedRender.HasValue)
            {
                return fixedRender;
            }

            var da = converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
            // Without a schedule or a convertible amount, only the one-year case gives a date, and
            // here it adds 364 days to the start.
            if (kortDoseData == null || da == null)
            {
                return !coverAYear ? (DateTime?)null : MaxDate(treatmentStartDate, this.clock.Today).AddDays(
                    364);
            }

            var durationInDays = coverAYear
                                     ? 364
                                     : CalculateDurationForPeriods(da, kortDoseData.Periods, reiterations);

            // Example: a duration of 13 days with the start today gives today plus 12, since the
            // start day counts; a duration of 0 is raised to 1, giving the start day itself.
            return MaxDate(treatmentStartDate, this.clock.Today).AddDays((durationInDays < 1 ? 1 : durationInDays) - 1);
        }

        /// <summary>
        /// Returns the later date; a missing first date, or one on or before the second, yields the
        /// second.
        /// </summary>
        private static DateTime MaxDate(DateTime? a, DateTime b)
        {
            return (a.HasValue && a.Value > b) ? a.Value : b;
        }

        public DateTime? CalculateLastUntil(
            ShortDoseEncoding kortDoseData,
            double numberOfPackages,
            IList<Pakningsinfo> pakningsinfos,
            int reiterations,
            CodedValue galenicForm,
            CodedValue doseUnit,
            bool coverAYear,
            DateTime? treatmentStartDate)
        {
            // Null unless exactly one package description is given, and in that case the whole
            // calculation yields null.
            var prescribedAmount = GetPrescribedAmountForPackage(pakningsinfos, numberOfPackages);

            return prescribedAmount != null
                       ? this.CalculateLastUntil(
                           kortDoseData, prescribedAmount, reiterations, galenicForm, doseUnit, coverAYear, treatmentStartDate)
                       : null;
        }

        /// <summary>
        /// When LimitedMaxDays is set, the period amounts are simply added. Otherwise every period
        /// but the last is taken as it is, and the last is repeated at its daily rate to fill 365
        /// days. Example: periods (7 days, 14) and (7 days, 7) give 14 + (365 - 7) * 7 / 7 = 372.
        /// Null without a schedule.
        /// </summary>
        public double? CalculateYearlyUsage(ShortDoseEncoding kortDoseData)
        {

            double? yearlyUsage = null;
            if (kortDoseData != null)
            {
                if (kortDoseData.LimitedMaxDays)
                {
                    yearlyUsage = kortDoseData.Periods.Sum(x => x.Amount);
                }
                else
                {
                    var lastPeriod = kortDoseData.Periods.Last();
                    var numberOftotalPeriodDaysExceptForTheLast = kortDoseData.Periods.Sum(x => x.Days) - lastPeriod.Days;
                    var totalPeriodAmountExceptForTheLast = kortDoseData.Periods.Sum(x => x.Amount) - lastPeriod.Amount;
                    yearlyUsage = totalPeriodAmountExceptForTheLast
                                  + ((365 - numberOftotalPeriodDaysExceptForTheLast) * lastPeriod.Amount / lastPeriod.Days);
                }
            }

            return yearlyUsage;
        }

        /// <summary>
        /// Converts one dispensing to dose units and multiplies it by the number of dispensings,
        /// which is reiterations plus one: 30 with 2 reiterations gives 90. The converter's result
        /// is changed in place and returned; null when the converter cannot convert.
        /// </summary>
        public PhysicalQuantity CalculateTotalPrescribed(
            PhysicalQuantity prescribedAmount, int reiterations, CodedValue galenicForm, CodedValue doseUnit)
        {
            var da = this.converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
            if (da != null)
            {
                da.V *= reiterations + 1;
            }

            return da;
        }

        /// <summary>
        /// Package-count form of the method above; null unless exactly one package description is
        /// given.
        /// </summary>
        public PhysicalQuantity CalculateTotalPrescribed(
            double numberOfPackages,
            IList<Pakningsinfo> pakningsinfos,
            int reiterations,
            CodedValue galenicForm,
            CodedValue doseUnit)
        {
            var prescribedAmount = GetPrescribedAmountForPackage(pakningsinfos, numberOfPackages);

            return prescribedAmount == null ? null : this.CalculateTotalPrescribed(prescribedAmount, reiterations, galenicForm, doseUnit);
        }

        /// <summary>
        /// Walks the periods using up the amount of all dispensings (amount times reiterations + 1);
        /// the period where it runs out, or the last one, is prorated. Example: amount 20, periods
        /// (7 days, 14), (7 days, 7), no reiterations: 7 + floor(6 / 7 * 7) = 13.
        /// </summary>
        private static int CalculateDurationForPeriods(
            PhysicalQuantity dosingAmount, IList<ShortDosePeriod> periods, int reiterations)
        {
            // A quantity without a value cannot be walked, so it is rejected instead of being
            // treated as zero.
            if (!dosingAmount.V.HasValue)
            {
                throw new ArgumentException("dosingAmount.V == null");
            }

            var durationInDays = 0;
            var amountRemainingToCover = dosingAmount.V.Value * (reiterations + 1);
            foreach (var period in periods)
            {
                // The last period also absorbs any surplus. The ratio can exceed one there, so the
                // result can run beyond the schedule's total days.
                if (amountRemainingToCover <= period.Amount || period == periods.Last())
                {
                    durationInDays += (int)Math.Floor((amountRemainingToCover / period.Amount) * period.Days);
                    break;
                }

                durationInDays += period.Days;
                amountRemainingToCover -= period.Amount;
            }

            return durationInDays;
        }

        /// <summary>
        /// Inverse of the duration walk: full periods are added while the days reach past them, and
        /// the rest is rounded up. Note the loop stops after a partial period. The total is then
        /// spread over the dispensings, rounded up.
        /// </summary>
        private static int CalculateAmountForPeriods(int numberOfDays, IList<ShortDosePeriod> periods, int reiterations)
        {
            double dosingAmount = 0;
            var daysRemainingToCover = numberOfDays;
            foreach (var period in periods)
            {
                // A zero-day period is treated as one day so the division below is defined.
                var durationInTheSamePeriod = period.Days > 0 ? period.Days : 1;
                // Example: 10 days, periods (7 days, 14) and (7 days, 7), 1 reiteration. The first
                // period needs ceiling(10 * 14 / 7) = 20, which is at least its 14, so 14 is taken
                // and 3 days remain. The last period gives ceiling(3 * 7 / 7) = 3, for a total of
                // 17, and ceiling(17 / 2) = 9 per dispensing.
                var calculatedAmount = Math.Ceiling(
                    (daysRemainingToCover * period.Amount) / durationInTheSamePeriod);
                if (calculatedAmount >= period.Amount && period != periods.Last())
                {
                    dosingAmount += period.Amount;
                    daysRemainingToCover -= period.Days;
                }
                else
                {
                    dosingAmount += calculatedAmount;
                    break;
                }
            }

            return (int)Math.Ceiling(dosingAmount / (reiterations + 1));
        }

        private static PhysicalQuantity GetPrescribedAmountForPackage(IList<Pakningsinfo> pakningsinfos, double numberOfPackages)
        {
            // A quantity is built only from exactly one package description; several or none give
            // null.
            if (pakningsinfos.Count != 1)
            {
                return null;
            }

            var pakningsinfo = pakningsinfos.Single();
            // A missing multiple or count defaults to 1: 2 packages with no multiple, count 3 and
            // quantity 10 give 60, in the package unit.
            return new PhysicalQuantity
                       {
                           V =
                               (numberOfPackages * (pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1)
                                * (double)pakningsinfo.Mengde),
                           U = pakningsinfo.EnhetPakning.V
                       };
        }

        /// <summary>
        /// Divides the unit amount by the quantity in one package, again with the multiple and
        /// count defaulting to 1, and passes the result through Math.Ceiling. Null unless exactly
        /// one package description is given.
        /// </summary>
        private static int? GetNumberOfPackagesForAmount(IList<Pakningsinfo> pakningsinfos, int amount)
        {
            if (pakningsinfos.Count != 1)
            {
                return null;
            }

            var pakningsinfo = pakningsinfos.Single();
            return (int)Math.Ceiling(
                amount / ((pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1) * pakningsinfo.Mengde));
        }

        /// <summary>
        /// Runs the same steps as CalculateAmountToPrescribe but only reports whether the converter
        /// could express the amount in the prescription unit; false without a schedule.
        /// </summary>
        public bool TestCalculateAmountToPrescribe(
            DateTime treatmentStartDate,
            DateTime? toLastUntil,
            ShortDoseEncoding kortDoseData,
            CodedValue form,
            CodedValue doseUnit,
            int reiterations,
            string prescriptionUnit)
        {
            if (kortDoseData == null)
            {
                return false;
            }

            if (!toLastUntil.HasValue)
            {
                toLastUntil = treatmentStartDate.AddYears(1);
            }

            // Days are counted inclusively, so an end equal to the start gives 1 day, and the
            // default one-year end yields a year's days plus one.
            var numberOfDays = toLastUntil.Value.Subtract(treatmentStartDate).Days + 1;
            var doseAmount = CalculateAmountForPeriods(numberOfDays, kortDoseData.Periods, reiterations);

            var result = this.converterDa2Pq.Convert(doseAmount, form, doseUnit, prescriptionUnit);
            return result != null;
        }

        /// <summary>
        /// Amount of prescription units per dispensing that lasts from the start to the end date,
        /// or null when there is no schedule or the converter gives null.
        /// </summary>
        public int? CalculateAmountToPrescribe(
            DateTime treatmentStartDate,
            DateTime? toLastUntil,
            ShortDoseEncoding kortDoseData,
            CodedValue form,
            CodedValue doseUnit,
            int reiterations,
            string prescriptionUnit)
        {
            if (kortDoseData == null)
            {
                return null;
            }

            if (!toLastUntil.HasValue)
            {
                toLastUntil = treatmentStartDate.AddYears(1);
            }

            var numberOfDays = toLastUntil.Value.Subtract(treatmentStartDate).Days + 1;
            var doseAmount = CalculateAmountForPeriods(numberOfDays, kortDoseData.Periods, reiterations);
            return this.converterDa2Pq.Convert(doseAmount, form, doseUnit, prescriptionUnit);
        }

        public bool TestCalculateAmountToPrescribe(
            DateTime treatmentStartDate,
            DateTime? toLastUntil,
            ShortDoseEncoding kortDoseData,
            IList<Pakningsinfo> pakningsinfos,
            int reiterations,
            CodedValue galenicForm,
            CodedValue doseUnit
        )
        {
            // The prescription unit comes from the single package description, so any other count
            // returns false.
            if (pakningsinfos.Count != 1)
            {
                return false;
            }

            var prescriptionUnit = pakningsinfos[0].EnhetPakning.V;

            return
                this.TestCalculateAmountToPrescribe(
                    treatmentStartDate, toLastUntil, kortDoseData, galenicForm, doseUnit, reiterations, prescriptionUnit);
        }

        /// <summary>
        /// Works out units per dispensing in the package unit and turns them into a whole package
        /// count. Null when there is not exactly one package description or when any step gives
        /// null.
        /// </summary>
        public int? CalculateAmountToPrescribe(
            DateTime treatmentStartDate,
            DateTime? toLastUntil,
            ShortDoseEncoding kortDoseData,
            IList<Pakningsinfo> pakningsinfos,
            int reiterations,
            CodedValue galenicForm,
            CodedValue doseUnit)
        {
            if (pakningsinfos.Count != 1)
            {
                return null;
            }

            var prescriptionUnit = pakningsinfos[0].EnhetPakning.V;
            var vqPakning = this.CalculateAmountToPrescribe(
                treatmentStartDate, toLastUntil, kortDoseData, galenicForm, doseUnit, reiterations, prescriptionUnit);

            if (!vqPakning.HasValue)
            {
                return null;
            }

            // this may justify rounding up. we only know the number and must convert to packages.
            return GetNumberOfPackagesForAmount(pakningsinfos, vqPakning.Value);
        }

        /// <summary>
        /// For a day-limited schedule, the end is the later of start and today, plus the summed
        /// period days, minus one: periods of 7 and 7 days starting in the past end today plus 13.
        /// A missing start compares false and so also becomes today.
        /// </summary>
        private DateTime? CalculateEndDateForKortDose(ShortDoseEncoding kortDoseData, DateTime? treatmentStartDate)
        {
            if (kortDoseData != null && kortDoseData.LimitedMaxDays)
            {
                var numberOfDays = kortDoseData.Periods.Sum(x => x.Days);
                treatmentStartDate = treatmentStartDate >= this.clock.Today ? treatmentStartDate : this.clock.Today;
                return treatmentStartDate.Value.AddDays(numberOfDays - 1);
            }

            return null;
        }
    }
}
