/*
 * Evaluates prescription amount rules against a dose encoding. It accepts the same two input forms
 * as IAmountAndLastUntilCalculator: a PhysicalQuantity amount, or a package count with
 * Pakningsinfo entries.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using System.Collections.Generic;

namespace FM.Client.Model.Utilities
{
    /// <summary>
    /// Three rule outcomes. EvaluateRules returns at most one of them, as a nullable value.
    /// </summary>
    public enum PrescriptionAmountRuleType
    {
        Over110PercentOfYearlyUsageMoreThanTreeIterations,
        LessThan90PercentOfYearlyUsage,
        Over110PercentOfYearlyUsageLessThanFourIterations,
    }

    public interface IValidatePrescriptionAmountRules
    {
        /// <summary>
        /// Takes reiterations, galenic form and dose unit as well, matching the calculator
        /// overloads.
        /// </summary>
        PrescriptionAmountRuleType? EvaluateRules(ShortDoseEncoding kortDoseData, PhysicalQuantity prescribedAmount, int reiterations, CodedValue galenicForm, CodedValue doseUnit);
        PrescriptionAmountRuleType? EvaluateRules(ShortDoseEncoding kortDoseData, double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiterations, CodedValue galenicForm, CodedValue doseUnit);
    }
}
