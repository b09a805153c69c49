/*
 * Declares a contract for working out the date a prescription lasts until, the yearly usage of a
 * dose, the total prescribed amount, and the amount needed to cover a date range. Three of these
 * operations have two overloads: one takes the amount as a physical quantity or unit, the other as
 * a package count or a package info list.
 */
using System;
using System.Collections.Generic;

namespace FM.Common.Utilities
{
    public interface IAmountAndLastUntilCalculator
    {
        DateTime? CalculateLastUntil(DataModel.CodedValue kortDose, DataModel.PhysicalQuantity prescribedAmount, int reiterations, DataModel.CodedValue galenicForm, DataModel.CodedValue doseUnit, DateTime? treatmentStartDate);
        DateTime? CalculateLastUntil(DataModel.CodedValue kortDose, double numberOfPackages, IList<DataModel.Forskrivning.DEPRECATED.V2010_04_01.Pakningsinfo> pakningsinfos, int reiterations, DataModel.CodedValue galenicForm, DataModel.CodedValue doseUnit, DateTime? treatmentStartDate);
        /// <summary>
        /// Unlike the other operations, yearly usage takes only the dose code, and the result may
        /// have no value.
        /// </summary>
        double? CalculateYearlyUsage(DataModel.CodedValue kortDose);
        DataModel.PhysicalQuantity CalculateTotalPrescribed(DataModel.PhysicalQuantity prescribedAmount, int reiterations, DataModel.CodedValue galenicForm, DataModel.CodedValue doseUnit);
        DataModel.PhysicalQuantity CalculateTotalPrescribed(double numberOfPackages, IList<DataModel.Forskrivning.DEPRECATED.V2010_04_01.Pakningsinfo> pakningsinfos, int reiterations, DataModel.CodedValue galenicForm, DataModel.CodedValue doseUnit);
        /// <summary>
        /// Takes a prescription unit string instead of package info, and returns a whole-number
        /// amount or null.
        /// </summary>
        int? CalculateAmountToPrescribe(DateTime treatmentStartDate, DateTime toLastUntil, DataModel.CodedValue kortDose, DataModel.CodedValue form, DataModel.CodedValue doseUnit, int reiterations, string prescriptionUnit);
        int? CalculateAmountToPrescribe(DateTime treatmentStartDate, DateTime toLastUntil, DataModel.CodedValue kortDose, IList<DataModel.Forskrivning.DEPRECATED.V2010_04_01.Pakningsinfo> pakningsinfos, int reiterations, DataModel.CodedValue galenicForm, DataModel.CodedValue doseUnit);
    }

}
