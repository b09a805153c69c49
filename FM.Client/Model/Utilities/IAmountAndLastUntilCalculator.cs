/*
 * Declares dose-based calculations for prescriptions, each driven by a ShortDoseEncoding. Most of
 * them come in two input forms: a single PhysicalQuantity prescribed amount, or a package count
 * together with a list of Pakningsinfo. CalculateLastUntil and CalculateTotalPrescribed follow
 * that pattern. So do CalculateAmountToPrescribe and its Test counterpart, which returns a bool
 * instead of a nullable int.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Client.Model.Utilities
{
    public interface IAmountAndLastUntilCalculator
    {
        /// <summary>
        /// Both CalculateLastUntil overloads share every trailing parameter, so callers switch
        /// between them only by how the amount is given. The result is nullable.
        /// </summary>
        DateTime? CalculateLastUntil(ShortDoseEncoding kortDoseData, PhysicalQuantity prescribedAmount, int reiterations, CodedValue galenicForm, CodedValue doseUnit, bool coverAYear, DateTime? treatmentStartDate);
        DateTime? CalculateLastUntil(ShortDoseEncoding kortDoseData, double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiterations, CodedValue galenicForm, CodedValue doseUnit, bool coverAYear, DateTime? treatmentStartDate);
        /// <summary>
        /// Works from the dose encoding alone, with no amount, form or unit, and may return null.
        /// </summary>
        double? CalculateYearlyUsage(ShortDoseEncoding kortDoseData);

        PhysicalQuantity CalculateTotalPrescribed(PhysicalQuantity prescribedAmount, int reiterations, CodedValue galenicForm, CodedValue doseUnit);
        PhysicalQuantity CalculateTotalPrescribed(double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiterations, CodedValue galenicForm, CodedValue doseUnit);

        /// <summary>
        /// This overload takes prescriptionUnit as a string where the package overload takes
        /// Pakningsinfo entries. Its order is form, doseUnit, reiterations, while the package
        /// overload puts reiterations before galenicForm and doseUnit, so positional arguments
        /// cannot be moved across unchanged.
        /// </summary>
        int? CalculateAmountToPrescribe(DateTime treatmentStartDate, DateTime? toLastUntil, ShortDoseEncoding kortDoseData, CodedValue form, CodedValue doseUnit, int reiterations, string prescriptionUnit);
        /// <summary>
        /// Same parameters as the overload above, but it returns a bool instead of an amount.
        /// </summary>
        bool TestCalculateAmountToPrescribe(DateTime treatmentStartDate, DateTime? toLastUntil, ShortDoseEncoding kortDoseData, CodedValue form, CodedValue doseUnit, int reiterations, string prescriptionUnit);

        int? CalculateAmountToPrescribe(DateTime treatmentStartDate, DateTime? toLastUntil, ShortDoseEncoding kortDoseData, IList<Pakningsinfo> pakningsinfos, int reiterations, CodedValue galenicForm, CodedValue doseUnit);
        bool TestCalculateAmountToPrescribe(DateTime treatmentStartDate, DateTime? toLastUntil, ShortDoseEncoding kortDoseData, IList<Pakningsinfo> pakningsinfos, int reiterations, CodedValue galenicForm, CodedValue doseUnit);
    }
}
