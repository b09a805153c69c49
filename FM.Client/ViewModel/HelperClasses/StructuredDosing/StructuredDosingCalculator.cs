/*
 * Works out how much a structured dosing schedule consumes, how large each of reiteration + 1
 * equal parts must be in units or whole packages, and the date by which an amount is used up.
 * Dosering lists go through the injected converter into StructuredDosage periods, which the weekly
 * dosing generator expands into weeks of day values. Dictionaries of one dose per DayOfWeek are
 * instead walked one calendar day at a time. Package overloads build a quantity from a single
 * Pakningsinfo and reuse the quantity paths. Results live in the public properties, which the
 * private helpers read and overwrite in turn, so each call changes what the next one sees.
 */
using VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing;
namespace FM.Client.ViewModel.HelperClasses.StructuredDosing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;


    using FM.Common.Framework;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.Utilities;

    /// <summary>
    /// This class calculates Amount and End Date for Structured Dosing 
    /// </summary>
    public class StructuredDosingCalculator : ICalculateAmountForStructuredDosing
    {
        #region Fields

        /// <summary>
        /// The structured dosage object converter
        /// </summary>
        private readonly IStructuredDosageConverter converter;

        /// <summary>
        /// The weekly dosing generator to generate weekly metric if any
        /// </summary>
        private readonly IWeeklyDosingGenerator weeklyDosingGenerator;

        /// <summary>
        /// close OS-59220
        /// converter to convert package quantity to doseUnit. The doseUnit is locked for prescription.
        /// </summary>
        private readonly IConvertPackageQuantityToDoseAmount converterPq2Da;

        /// <summary>
        /// to get today's date
        /// </summary>
        private readonly IClock clock;

        /// <summary>
        /// default days to add
        /// </summary>
        private readonly double defaultDaysToAdd; 

        /// <summary>
        /// Upper bound, in calendar months, on the span over which SetEndDateForDosing and
        /// GetExtraDosingDays keep counting dosing days; DateIntervalBiggerThanPrescriptionLimit
        /// returns true only when the month difference exceeds it, so 38 months still passes and 39
        /// stops.
        /// </summary>
        private const int PrescriptionMonthLimit = 38; 
        #endregion

        #region Constructors

        /// <summary>
        /// All four dependencies are stored as given; the clock is read once here, so
        /// defaultDaysToAdd stays fixed for the life of the instance even if the year later
        /// changes.
        /// </summary>
        public StructuredDosingCalculator(
            IStructuredDosageConverter converter,
            IWeeklyDosingGenerator weeklyDosingGenerator,
            IConvertPackageQuantityToDoseAmount converterPq2Da,
            IClock clock)
        {
            this.converter = converter;
            this.weeklyDosingGenerator = weeklyDosingGenerator;
            this.converterPq2Da = converterPq2Da;
            this.clock = clock;
            // The one-year day span used as the default window everywhere below: 366 when the
            // clock's current year is a leap year, otherwise 365.
            this.defaultDaysToAdd = DateTime.IsLeapYear(this.clock.Now.Year) ? 366 : 365;
        } 

        #endregion
        #region ICalculateAmountForStructuredDosing Implementations

        /// <summary>
        /// Checks without computing any amount: clears the cached amounts, then returns true only
        /// when the prescribed amount converts to the dose unit and the converter yields at least
        /// one StructuredDosage that is not empty; StructuredDosages stays set for later reads.
        /// </summary>
        private bool TestCalculateDosingAmount(IList<Dosering> doserings, PhysicalQuantity prescribedAmount, CodedValue galenicForm, CodedValue doseUnit)
        {
            // Cleared first so an early return leaves no amount, iteration amount or rest from an
            // earlier call in the public properties.
            this.IterationAmount = null;
            this.Rest = null;
            this.Amount = null;

            this.StructuredDosages = null;

            var dosingAmount = this.converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
            if (dosingAmount == null)
            {
                return false;
            }

            this.StructuredDosages = this.converter.Convert(doserings);
            // A null list from the converter and a list holding only empty dosages both give
            // false.
            return this.StructuredDosages != null && this.StructuredDosages.Any(sd => !sd.IsEmpty);
        }

        /// <summary>
        /// Shared first step of the Dosering-based reiteration calculations: resets the cached
        /// amounts, checks the unit conversion, converts the Dosering list and lets Calculate fill
        /// Amount and EndDate, which callers then read from the properties.
        /// </summary>
        private void CalculateDosingAmount(IList<Dosering> doserings, PhysicalQuantity prescribedAmount, CodedValue galenicForm, CodedValue doseUnit, DateTime? endDate = null)
        {
            this.IterationAmount = null;
            this.Rest = null;
            this.Amount = null;

            this.StructuredDosages = null;

            // Only whether the conversion succeeds matters here; the converted value is not used,
            // because Amount comes from summing the schedule in Calculate.
            var dosingAmount = this.converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
            if (dosingAmount == null)
            {
                this.Amount = null;
                return;
            }

            this.StructuredDosages = this.converter.Convert(doserings);

            // When the converter returns null, Calculate is skipped and Amount stays null, which
            // callers treat as no result.
            if (this.StructuredDosages != null)
            {
                this.Calculate(this.StructuredDosages, endDate);
            }
        }

        /// <summary>
        /// Confirms that the prescribed amount converts to the dose unit and that the Dosering list
        /// gives a non-empty schedule; the answer is that of TestCalculateDosingAmount, which
        /// repeats the conversion check.
        /// </summary>
        public bool TestCalculateDosingPerReiteration(IList<Dosering> doserings, PhysicalQuantity prescribedAmount, int reiteration, CodedValue galenicForm, CodedValue doseUnit, DateTime? endDate = null)
        {
            var dosingAmount = this.converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
            if (dosingAmount == null)
            {
                return false;
            }

            return TestCalculateDosingAmount(doserings, prescribedAmount, galenicForm, doseUnit);
        }
        /// <summary>
        /// Divides the schedule's total Amount by reiteration + 1, rounded up, and moves EndDate
        /// out by the days the rounding surplus lasts. Example: Amount 100 and reiteration 2 give
        /// IterationAmount ceil(100 / 3) = 34 and Rest 34 * 3 - 100 = 2.
        /// </summary>
        public CalculationResults CalculateDosingPerReiteration(IList<Dosering> doserings, PhysicalQuantity prescribedAmount, int reiteration, CodedValue galenicForm, CodedValue doseUnit, DateTime? endDate = null)
        {
            var dosingAmount = this.converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
            if (dosingAmount == null)
            {
                // Returns an empty result before any cached property is touched when the unit
                // conversion fails.
                return new CalculationResults(null, null);
            }

            this.CalculateDosingAmount(doserings, prescribedAmount, galenicForm, doseUnit, endDate);

            if (this.StructuredDosages != null && this.Amount != null)
            {
                // Math.Ceiling rounds each of the reiteration + 1 parts up, so together they never
                // hold less than Amount.
                this.IterationAmount = Math.Ceiling(this.Amount.Value / (reiteration + 1));
                // Rest is the non-negative surplus of the rounded parts over Amount;
                // GetExtraDosingDays spends it on further dosing days.
                this.Rest = (this.IterationAmount * (reiteration + 1)) - this.Amount;

                if (this.EndDate != null)
                {
                    // AddDaysSafely counts EndDate itself as the first day, so n extra days move
                    // it by n - 1, and zero extra days leave it unchanged.
                    this.EndDate = AddDaysSafely(this.EndDate.Value, this.GetExtraDosingDays());
                }
            }

            return new CalculationResults(this.IterationAmount, this.EndDate);
        }

        /// <summary>
        /// Package-based check: builds the prescribed quantity from numberOfPackages and the single
        /// Pakningsinfo, then runs the same test as the quantity overload; more or fewer than one
        /// Pakningsinfo gives false.
        /// </summary>
        public bool TestCalculateDosingPerReiteration(
            IList<Dosering> doserings,
            double numberOfPackages,
            IList<Pakningsinfo> pakningsinfos,
            int reiteration,
            CodedValue galenicForm,
            CodedValue doseUnit)
        {
            if (pakningsinfos.Count != 1)
            {
                return false;
            }

            var pakningsinfo = pakningsinfos.Single();
            // Null Multippel or Antall counts as 1; for example Multippel null, Antall 2 and
            // Mengde 10 give 20 per package.
            var quantityInPakning = (pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1) * (double) pakningsinfo.Mengde;
            var amount = numberOfPackages * quantityInPakning;
            var prescribedAmount = new PhysicalQuantity { V = amount, U = pakningsinfo.EnhetPakning.V };

            return TestCalculateDosingAmount(doserings, prescribedAmount, galenicForm, doseUnit);
        }

        /// <summary>
        /// Dictionary variant that walks calendar days instead of generated weeks; each day's dose
        /// is looked up by its DayOfWeek, so every DayOfWeek reached must be a key or the indexer
        /// throws KeyNotFoundException. It sums doses over the window, splits the sum into
        /// reiteration + 1 parts rounded up, and moves the last dosing day on until the rounding
        /// surplus is used.
        /// </summary>
        public CalculationResults CalculateDosingPerReiteration(
            Dictionary<DayOfWeek, double> doserings,
            PhysicalQuantity prescribedAmount,
            int reiteration,
            CodedValue galenicForm,
            CodedValue doseUnit,
            DateTime? startDate = null,
            DateTime? endDate = null)
        {
            // Close JOB-59385
            var todayDate = (startDate ?? this.clock.Today).Date;
            // The window is one year from the start date, cut short by endDate when that is
            // earlier; a null endDate makes the comparison false, so the full year is used.
            var current = todayDate.AddDays(this.defaultDaysToAdd);
            var next = endDate < current
                ? endDate.Value.Date
                : current.Date;
            // Whole days between start and window end; the loop below visits numberOfDays + 1
            // days, counting both ends.
            var numberOfDays = (int)(next - todayDate).TotalDays;


            double? endAmount = null;

            // Offset from the start of the last day with a positive dose; it stays 0 when no day
            // doses, so the returned date is then the start date.
            var dayIndex = 0;
            if (doserings != null)
            {
                var amount = 0.0;
                for (var i = 0; i <= numberOfDays; i++)
                {
                    var numberOfPack = doserings[todayDate.AddDays(i).DayOfWeek];
                    if (numberOfPack > 0)
                    {
                        amount += numberOfPack;
                        dayIndex = i;
                    }
                }

                // The unit check uses prescribedAmount, not the summed doses; when it fails
                // endAmount stays null but the last dosing day in the window is still returned.
                if (this.MatchUnits(prescribedAmount, galenicForm, doseUnit))
                {
                    // Example: doses summing to 7 and reiteration 1 give endAmount ceil(7 / 2) = 4
                    // and a surplus of 4 * 2 - 7 = 1.
                    endAmount = Math.Ceiling(amount / (reiteration + 1));

                    var calculatedAmount = (endAmount * (reiteration + 1)) - amount;

                    // Continues past the window day by day, subtracting each positive dose from
                    // the surplus and moving dayIndex to that day until the surplus is spent; a
                    // surplus of 1 with a dose of 1 every day adds one day.
                    while (calculatedAmount > 0)
                    {
                        numberOfDays++;

                        var numberOfPack = doserings[todayDate.AddDays(numberOfDays).DayOfWeek];
                        if (numberOfPack > 0)
                        {
                            calculatedAmount -= numberOfPack;
                            dayIndex = numberOfDays;
                        }
                    }
                }
            }

            // endAmount is null when doserings is null or the units do not match.
            return new CalculationResults(endAmount, todayDate.AddDays(dayIndex));
        }

        /// <summary>
        /// Package-based Dosering variant: rebuilds the prescribed quantity from one Pakningsinfo,
        /// runs CalculateDosingAmount, then rounds up to whole packages per part. Example: Amount
        /// 50, reiteration 1 and 20 units per package give ceil(50 / 40) = 2 packages and Rest 2 *
        /// 40 - 50 = 30 units.
        /// </summary>
        public CalculationResults CalculateDosingPerReiteration(
            IList<Dosering> doserings,
            double numberOfPackages,
            IList<Pakningsinfo> pakningsinfos,
            int reiteration,
            CodedValue galenicForm,
            CodedValue doseUnit,
            DateTime? endDate = null)
        {
            // Only a single Pakningsinfo is handled; any other count returns an empty result
            // without touching the cached properties.
            if (pakningsinfos.Count != 1)
            {
                return new CalculationResults(null, null);
            }

            var pakningsinfo = pakningsinfos.Single();
            var quantityInPakning = (pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1) * (double) pakningsinfo.Mengde;
            var amount = numberOfPackages * quantityInPakning;
            var prescribedAmount = new PhysicalQuantity { V = amount, U = pakningsinfo.EnhetPakning.V };

            this.CalculateDosingAmount(doserings, prescribedAmount, galenicForm, doseUnit, endDate);

            if (this.Amount != null)
            {
                // IterationAmount here counts packages, while Rest stays in the units of Amount,
                // which is what GetExtraDosingDays subtracts day doses from.
                this.IterationAmount = Math.Ceiling(this.Amount.Value / ((reiteration + 1) * quantityInPakning));
                this.Rest = (this.IterationAmount * ((reiteration + 1) * quantityInPakning)) - this.Amount;

                if (this.EndDate != null)
                {
                    this.EndDate = AddDaysSafely(this.EndDate.Value, this.GetExtraDosingDays());
                }
            }

            return new CalculationResults(this.IterationAmount, this.EndDate);
        }

        /// <summary>
        /// Package-based dictionary variant: the same day walk as the quantity dictionary overload,
        /// but the sum is split into whole packages per part and the unit check is made on the
        /// summed doses.
        /// </summary>
        public CalculationResults CalculateDosingPerReiteration(
            Dictionary<DayOfWeek, double> doserings,
            double numberOfPackages,
            IList<Pakningsinfo> pakningsinfos,
            int reiteration,
            CodedValue galenicForm,
            CodedValue doseUnit,
            DateTime? startDate = null,
            DateTime? endDate = null)
        {
            // Close JOB-59385
            var todayDate = (startDate ?? this.clock.Today).Date;
            var current = todayDate.AddDays(this.defaultDaysToAdd);
            var next = endDate < current
                ? endDate.Value.Date
                : current.Date;
            var numberOfDays = (int)(next - todayDate).TotalDays;

            double? endAmount = null;

            var dayIndex = 0;
            if (doserings != null)
            {
                var amount = 0.0;
                for (var i = 0; i <= numberOfDays; i++)
                {
                    var numberOfPack = doserings[todayDate.AddDays(i).DayOfWeek];
                    if (numberOfPack > 0)
                    {
                        amount += numberOfPack;
                        dayIndex = i;
                    }
                }

                // The Pakningsinfo count is checked only after the day sum, and only when
                // doserings is not null; a null dictionary returns a null amount and the start
                // date whatever the count.
                if (pakningsinfos.Count != 1)
                {
                    return new CalculationResults(null, null);
                }

                var pakningsinfo = pakningsinfos.Single();
                var max = new PhysicalQuantity { V = amount, U = pakningsinfo.EnhetPakning.V };

                if (this.MatchUnits(max, galenicForm, doseUnit))
                {
                    // Package size here is Multippel * Antall * Mengde.
                    var quantityInPakning = (pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1) * (double) pakningsinfo.Mengde;
                    // Example: 50 units summed, reiteration 1 and 20 units per package give
                    // ceil(50 / 40) = 2 packages; the surplus of 2 * 40 - 50 = 30 units is then
                    // walked off day by day below.
                    endAmount = Math.Ceiling(amount / ((reiteration + 1) * quantityInPakning));

                    var calculatedAmount = (endAmount * ((reiteration + 1) * quantityInPakning)) - amount;
                    while (calculatedAmount > 0)
                    {
                        numberOfDays++;

                        var numberOfPack = doserings[todayDate.AddDays(numberOfDays).DayOfWeek];
                        if (numberOfPack > 0)
                        {
                            calculatedAmount -= numberOfPack;
                            dayIndex = numberOfDays;
                        }
                    }
                }
            }

            return new CalculationResults(endAmount, todayDate.AddDays(dayIndex));
        }

        /// <summary>
        /// Treats the converted prescribed amount as one part: Amount becomes that value times
        /// reIteration + 1, for example 30 and reIteration 2 give 90, and SetEndDateForDosing walks
        /// the schedule until Amount is spent. Returns null when conversion fails or the converter
        /// gives no dosages.
        /// </summary>
        public DateTime? CalculateEndDate(
            IList<Dosering> doserings,
            PhysicalQuantity prescribedAmount,
            int reIteration,
            CodedValue galenicForm,
            CodedValue doseUnit)
        {
            var dosingAmount = this.converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
            if (dosingAmount == null || dosingAmount.V == null)
            {
                return null;
            }

            // IterationAmount must be set here, because GetExtraDosingDays, reached through
            // SetEndDateForDosing, adds nothing while it is null.
            this.IterationAmount = dosingAmount.V;
            this.Amount = dosingAmount.V * (reIteration + 1);


            // The converted list is kept in StructuredDosages, which SetEndDateForDosing and
            // GetExtraDosingDays both read.
            this.StructuredDosages = this.converter.Convert(doserings);
            if (this.StructuredDosages != null)
            {
                this.SetEndDateForDosing();
                return this.EndDate;
            }

            return null;


        }

        /// <summary>
        /// Package-based wrapper: builds the prescribed quantity from numberOfPackages and the
        /// single Pakningsinfo and delegates; more or fewer than one Pakningsinfo gives null.
        /// </summary>
        public DateTime? CalculateEndDate(
            IList<Dosering> doserings,
            double numberOfPackages,
            IList<Pakningsinfo> pakningsinfos,
            int reIteration,
            CodedValue galenicForm,
            CodedValue doseUnit)
        {
            if (pakningsinfos.Count != 1)
            {
                return null;
            }

            var pakningsinfo = pakningsinfos.Single();
            var quantityInPakning = (pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1) * (double) pakningsinfo.Mengde;
            var amount = numberOfPackages * quantityInPakning;
            var prescribedAmount = new PhysicalQuantity { V = amount, U = pakningsinfo.EnhetPakning.V };

            return this.CalculateEndDate(doserings, prescribedAmount, reIteration, galenicForm, doseUnit);
        }

        /// <summary>
        /// Walks days from the start date, subtracting each positive day dose from the converted
        /// amount times reIteration + 1, and returns the last day a dose was taken. Example: amount
        /// 10 and a dose of 3 every day leave 7, 4, 1, then -2 on the fourth day, which becomes the
        /// end date.
        /// </summary>
        public DateTime? CalculateEndDate(
            Dictionary<DayOfWeek,double> doserings,
            PhysicalQuantity prescribedAmount,
            int reIteration,
            CodedValue galenicForm,
            CodedValue doseUnit,
            DateTime? startDate)
        {
            // A given startDate is used with whatever time of day it carries; only the clock
            // fallback is cut to a date.
            var effectiveDate = startDate ?? this.clock.Today.Date;
            var endDate = effectiveDate;
            var dosingAmount = this.converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
            if (dosingAmount == null || dosingAmount.V == null)
            {
                return null;
            }

            var amount = dosingAmount.V * (reIteration + 1);
            // JOB-2706 Fix empty starting day issue
            if (doserings.Any(x => x.Value > 0))
            {
                // The guard above means some weekday has a positive dose, so amount keeps falling
                // and the loop ends; days without a dose advance the date without moving endDate.
                while (amount > 0)
                {
                    var numberOfPack = doserings[effectiveDate.DayOfWeek];
                    if (numberOfPack > 0)
                    {
                        amount -= numberOfPack;
                        endDate = effectiveDate;
                    }

                    effectiveDate = effectiveDate.AddDays(1);
                }
            }
            else
            {
                // With no positive dose on any day, the end date is one week after the start.
                endDate = endDate.AddDays(7);
            }

            return endDate; 
        }

        /// <summary>
        /// Package-based wrapper for the day walk: the quantity is numberOfPackages times the
        /// package size, for example 3 packages of 20 give 60; more or fewer than one Pakningsinfo
        /// gives null.
        /// </summary>
        public DateTime? CalculateEndDate(
           Dictionary<DayOfWeek, double> doserings,
           double numberOfPackages,
           IList<Pakningsinfo> pakningsinfos,
           int reIteration,
           CodedValue galenicForm,
           CodedValue doseUnit,
           DateTime? startDate = null)
        {
            if (pakningsinfos.Count != 1)
            {
                return null;
            }

            var pakningsinfo = pakningsinfos.Single();
            var quantityInPakning = (pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1) * (double)pakningsinfo.Mengde;
            var amount = numberOfPackages * quantityInPakning;
            var prescribedAmount = new PhysicalQuantity { V = amount, U = pakningsinfo.EnhetPakning.V };

            return this.CalculateEndDate(doserings, prescribedAmount, reIteration, galenicForm, doseUnit, startDate);
        }

        /// <summary>
        /// Whole packages needed to cover amountNeeded, for example 45 units with 20 per package
        /// give ceil(45 / 20) = 3; the returned date is always the clock's today. Single() throws
        /// InvalidOperationException unless exactly one Pakningsinfo is given, and a failed unit
        /// check returns a null package count.
        /// </summary>
        public CalculationResults CalculatePakningsForAmount(
            IList<Pakningsinfo> pakningsinfos,
            CodedValue galenicForm,
            CodedValue doseUnit,
            double amountNeeded)
        {
            var startDate = this.clock.Today;
            double? pakningsInAmount = null;

            var pakningsinfo = pakningsinfos.Single();
            var max = new PhysicalQuantity { V = amountNeeded, U = pakningsinfo.EnhetPakning.V };

            if (this.MatchUnits(max, galenicForm, doseUnit))
            {
                var quantityInPakning = (pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1) * (double) pakningsinfo.Mengde;
                pakningsInAmount = Math.Ceiling(amountNeeded / quantityInPakning);
            }

            return new CalculationResults(pakningsInAmount, startDate);
        }

        /// <summary>
        /// close OS-59220
        /// convert the prescribed amount with given galenic form to the dose unit
        /// and check that the conversion gives a value.
        /// </summary>
        public bool MatchUnits(PhysicalQuantity prescribedAmount, CodedValue galenicForm, CodedValue doseUnit)
        {
            // A non-null result whose V has no value still counts as a mismatch.
            var max = this.converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
            return max != null && max.V.HasValue;
        }


        #endregion

        #region Private Helpers

        /// <summary>
        /// This method checks all the StructuredDosage and calculates end date and amount for non sequential dosage
        /// </summary>
        private void Calculate(IList<StructuredDosage> structuredDosages, DateTime? stopDate = null)
        {
            // Amount starts at 0, so an empty list or a first dosage without FirstDay gives 0
            // rather than null.
            this.Amount = 0;
            if (structuredDosages.Count > 0)
            {
                // The window runs from the first item's FirstDay to the last item's LastDay, so
                // only those two items set its bounds.
                DateTime? startDate = structuredDosages.First().FirstDay;
                DateTime? endDate = structuredDosages.Last().LastDay;

                if (startDate.HasValue)
                {
                    double dayToAdd = this.defaultDaysToAdd;

                    if (endDate.HasValue)
                    {
                        // The window is the smallest of one year, the schedule's own length and
                        // the distance to stopDate; a 30-day schedule with a stopDate 10 days
                        // after the start gives 10 days.
                        dayToAdd = Math.Min((endDate.Value - startDate.Value).TotalDays, dayToAdd);
                    }

                    if (stopDate.HasValue)
                    {
                        dayToAdd = Math.Min((stopDate.Value - startDate.Value).TotalDays, dayToAdd);
                    }

                    this.EndDate = startDate.Value.AddDays(dayToAdd);

                    // The cast needs the converter to have returned a List<StructuredDosage>;
                    // another IList implementation throws InvalidCastException here.
                    List<WeeklyDosing> weeklyDosings = this.weeklyDosingGenerator.GetWeeklyDosing(
                        startDate.Value, this.EndDate.Value, (List<StructuredDosage>)structuredDosages, false);
                    foreach (WeeklyDosing weeklyDosing in weeklyDosings)
                    {
                        // Each non-empty week adds all seven day values, parsed by GetDosingInDay
                        // with empty text counting 0.
                        if (!weeklyDosing.IsEmpty)
                        {
                            this.Amount += GetDosingInDay(weeklyDosing.MondayDosing);

                            this.Amount += GetDosingInDay(weeklyDosing.TuesdayDosing);

                            this.Amount += GetDosingInDay(weeklyDosing.WednesdayDosing);

                            this.Amount += GetDosingInDay(weeklyDosing.ThursdayDosing);

                            this.Amount += GetDosingInDay(weeklyDosing.FridayDosing);

                            this.Amount += GetDosingInDay(weeklyDosing.SaturdayDosing);

                            this.Amount += GetDosingInDay(weeklyDosing.SundayDosing);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Spends Amount over the generated weeks to count how many dosing days it lasts, adds the
        /// days any leftover Rest lasts, and stores the result in EndDate. EndDate stays null when
        /// no dosage has a non-empty Dosing, Amount is null or the first dosage has no FirstDay.
        /// </summary>
        private void SetEndDateForDosing()
        {
            var totalDosingDay = 0;
            this.EndDate = null;
            if (this.StructuredDosages != null && this.StructuredDosages.Any(x => x.Dosing != null && !x.Dosing.IsEmpty) && this.Amount != null)
            {
                var startDate = this.StructuredDosages.First().FirstDay; // fiirst day dose event will be on day one. (not less than today)
                var endDate = this.StructuredDosages.Last().LastDay;

                if (startDate.HasValue)
                {
                    double dayToAdd = this.defaultDaysToAdd;

                    if (endDate.HasValue)
                    {
                        dayToAdd = Math.Min((endDate.Value - startDate.Value).TotalDays, dayToAdd);
                    }

                    var weeklyDosingList = this.weeklyDosingGenerator.GetWeeklyDosing(
                        startDate.Value, startDate.Value.AddDays(dayToAdd), (List<StructuredDosage>)this.StructuredDosages, false);
                    
                    // difference between prescription start date and dosage calendar week start date
                    var dayDiff = (int)(startDate.Value.Date - weeklyDosingList.First().WeekBeginDate.Date).TotalDays;
                    // Day budget for the window; after each non-empty week it becomes the window
                    // length minus the days counted so far, so counting stops at the window end.
                    var dosingDayCount = (int)dayToAdd;
                    // Only the first week skips the dayDiff days before the start date; dayDiff is
                    // zeroed after every week, empty or not.
                    foreach (WeeklyDosing weeklyDosing in weeklyDosingList)
                    {
                        if (!weeklyDosing.IsEmpty)
                        {
                            totalDosingDay += this.GetDosingDaysForWeeklyAgainstAmount(
                                new List<double>()
                                        {
                                            GetDosingInDay(weeklyDosing.MondayDosing),
                                            GetDosingInDay(weeklyDosing.TuesdayDosing),
                                            GetDosingInDay(weeklyDosing.WednesdayDosing),
                                            GetDosingInDay(weeklyDosing.ThursdayDosing),
                                            GetDosingInDay(weeklyDosing.FridayDosing),
                                            GetDosingInDay(weeklyDosing.SaturdayDosing),
                                            GetDosingInDay(weeklyDosing.SundayDosing),
                                        },
                                    dayDiff,
                                    dosingDayCount);
                            dosingDayCount = (int)dayToAdd - totalDosingDay;
                        }

                        dayDiff = 0;
                        // Stops once Amount is spent; GetDosingDaysForWeeklyAgainstAmount may
                        // leave it negative when the last dose was larger than what remained.
                        if (this.Amount.Value <= 0)
                        {
                            break;
                        }
                        // JOB-2706 limit prescription dosage calendar generation to the prescription month limit
                        if (this.DateIntervalBiggerThanPrescriptionLimit(
                            startDate.Value,
                            startDate.Value.AddDays(totalDosingDay)))
                        {
                            break;
                        }
                    }

                    // Rest is what is left of Amount: zero or negative when it was spent, positive
                    // when the window or the month limit stopped counting first, in which case
                    // GetExtraDosingDays keeps counting.
                    this.Rest = this.Amount;

                    totalDosingDay += this.GetExtraDosingDays();

                    // Example: Amount 5 and a dose of 2 every day from the start count two days,
                    // leave Amount at -1, add no extra days, and give an EndDate one day after the
                    // start.
                    this.EndDate = AddDaysSafely(startDate.Value, totalDosingDay);
                }
            }
        }


        /// <summary>
        /// Compares calendar months only, ignoring days: each date becomes year * 12 + month - 1,
        /// so a 39-month difference returns true and 38 returns false, in either direction because
        /// of Math.Abs.
        /// </summary>
        private bool DateIntervalBiggerThanPrescriptionLimit(DateTime startDate, DateTime endDate)
        {
            return Math.Abs(endDate.Year * 12 + (endDate.Month - 1) -
                            (startDate.Year * 12 + (startDate.Month - 1))) > PrescriptionMonthLimit;
        }

        /// <summary>
        /// Counts the given date as the first day, so 10 days from a date give the date plus 9;
        /// zero or negative counts return the date unchanged, and counts reaching DateTime.MaxValue
        /// return DateTime.MaxValue instead of throwing.
        /// </summary>
        private static DateTime? AddDaysSafely(DateTime date, int daysToAdd)
        {
            if (daysToAdd > 0)
            {
                return (DateTime.MaxValue - date).TotalDays <= daysToAdd ? DateTime.MaxValue : date.AddDays(daysToAdd - 1);
                
            }
            return date;
        }
        /// <summary>
        /// This method does the effective calculation when dose is more than the amount
        /// </summary>
        private int GetExtraDosingDays()
        {
            // Days added for spending a positive Rest; 0 when Rest is null, zero or negative, or
            // when StructuredDosages, Amount or IterationAmount is missing.
            var dayToAdd = 0;

            if (this.StructuredDosages != null
                && this.StructuredDosages.Any(sd => sd.Dosing != null && !sd.Dosing.IsEmpty)
                && this.Amount != null && this.IterationAmount != null)
            {
                var extraDosingOccurs = false;
                // Each pass restarts from the last dosage with a non-empty Dosing and walks up to
                // a year of its weeks, subtracting day doses from Rest; the outer loop repeats
                // while Rest stays positive and the month limit has not been hit.
                while (this.Rest != null && this.Rest.Value > 0)
                {
                    var structuredDosage =
                        this.StructuredDosages.LastOrDefault(x => x.Dosing != null && !x.Dosing.IsEmpty);

                    if (structuredDosage != null)
                    {
                        var startDate = structuredDosage.FirstDay;
                        var endDate = structuredDosage.LastDay;

                        if (startDate.HasValue)
                        {
                            var dayToGenerate = this.defaultDaysToAdd;
                            if (endDate.HasValue)
                            {
                                // Clearing LastDay changes the StructuredDosage object held in
                                // StructuredDosages, so the generator continues that dosage past
                                // its own end and later reads see it open-ended.
                                structuredDosage.LastDay = null;
                            }

                            var weeklyDosingList = this.weeklyDosingGenerator.GetWeeklyDosing(
                                startDate.Value, startDate.Value.AddDays(dayToGenerate), new List<StructuredDosage> { structuredDosage }, false);
                            
                            // As in SetEndDateForDosing, the first generated week skips the days
                            // before the dosage's FirstDay.
                            var dayDiff = (int)(startDate.Value.Date - weeklyDosingList.First().WeekBeginDate.Date).TotalDays;

                            foreach (WeeklyDosing weeklyDosing in weeklyDosingList)
                            {
                                if (!weeklyDosing.IsEmpty)
                                {
                                    dayToAdd += this.GetDosingDaysForWeeklyAgainstRest(
                                            new List<double>
                                                {
                                                    GetDosingInDay(weeklyDosing.MondayDosing),
                                                    GetDosingInDay(weeklyDosing.TuesdayDosing),
                                                    GetDosingInDay(weeklyDosing.WednesdayDosing),
                                                    GetDosingInDay(weeklyDosing.ThursdayDosing),
                                                    GetDosingInDay(weeklyDosing.FridayDosing),
                                                    GetDosingInDay(weeklyDosing.SaturdayDosing),
                                                    GetDosingInDay(weeklyDosing.SundayDosing),
                                                },
                                            dayDiff);

                                    // The month limit here is measured from the clock's current
                                    // time, not from the dosage start, and reaching it ends both
                                    // loops.
                                    if (this.DateIntervalBiggerThanPrescriptionLimit(
                                        this.clock.Now,
                                        this.clock.Now.AddDays(dayToAdd)))
                                    {
                                        extraDosingOccurs = true;
                                        break;
                                    }
                                }

                                dayDiff = 0;
                                // Rest can end below zero when the last dose exceeded it; either
                                // way the week loop ends.
                                if (this.Rest.Value <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    if (extraDosingOccurs)
                    {
                        break;
                    }
                    
                }
            }

            return dayToAdd;
        }

        /// <summary>
        /// This method sum up the dosing day where the daily
        /// dosings are subtracted from the amount to reach the
        /// total dosing days for the specified amount.
        /// </summary>
        /// <param name="dailyDosings">
        /// The daily dosings.
        /// </param>
        /// <param name="dosingDayCount">
        /// The dosing Day Count.
        /// </param>
        /// <returns>
        /// Total number of dosing days actually used to
        /// calculate the total dosing days
        /// </returns>
        private int GetDosingDaysForWeeklyAgainstAmount(IEnumerable<double> dailyDosings, int dayDiff, int dosingDayCount)
        {
            // Walks the seven values in order, skipping the first dayDiff, and counts a day only
            // while its dose fits in Amount and budget remains; a zero dose on a day with Amount
            // left still counts as a day.
            var daysToAdd = 0; 
            foreach (double dosing in dailyDosings)
            {
                if (dayDiff == 0)
                {
                    // A dose larger than what is left is subtracted but not counted, leaving
                    // Amount negative, which makes SetEndDateForDosing stop.
                    if (this.Amount != null && this.Amount - dosing < 0)
                    {
                        this.Amount -= dosing;

                        break;
                    }

                    // An exhausted budget or an Amount already at zero ends the week without
                    // subtracting anything.
                    if (dosingDayCount > 0 && this.Amount != null && this.Amount.Value > 0)
                    {
                        ++daysToAdd;
                        --dosingDayCount;
                        this.Amount -= dosing;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    --dayDiff;
                }
            }

            return daysToAdd;
        }

        /// <summary>
        /// Same walk as GetDosingDaysForWeeklyAgainstAmount but against Rest and with no day
        /// budget. Example: Rest 30 and doses of 10 count three days; the fourth dose exceeds the 0
        /// left, is subtracted to give -10 and ends the walk.
        /// </summary>
        private int GetDosingDaysForWeeklyAgainstRest(IEnumerable<double> dosings, int dayDiff)
        {
            var daysToAdd = 0;
            foreach (double doseInDay in dosings)
            {
                if (dayDiff == 0)
                {
                    if (this.Rest != null && this.Rest - doseInDay < 0)
                    {
                        this.Rest -= doseInDay;

                        break;
                    }

                    if (this.Rest != null && this.Rest.Value > 0)
                    {
                        ++daysToAdd;
                        this.Rest -= doseInDay;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    --dayDiff;
                }
            }

            return daysToAdd;
        }

        private static double GetDosingInDay(string dayDosing)
        {
            double dosingInDay = 0;
            if (!string.IsNullOrEmpty(dayDosing))
            {
                dosingInDay = Convert.ToDouble(dayDosing);
            }

            return dosingInDay;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the Amount if ReCount is counted
        /// </summary>
        public double? Amount { get; private set; }

        /// <summary>
        /// Gets the Amount if ReCount is not counted
        /// </summary>
        public double? IterationAmount { get; private set; }

        /// <summary>
        /// Gets the remaining amount
        /// </summary>
        public double? Rest { get; private set; }

        /// <summary>
        /// Gets the StructuredDosages
        /// </summary>
        public IList<StructuredDosage> StructuredDosages { get; private set; }

        /// <summary>
        /// Gets the Structured EndDates
        /// </summary>
        public DateTime? EndDate { get; private set; }

        #endregion
    }
}
