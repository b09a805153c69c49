/*
 * Declares a contract that checks a prescribed amount against yearly-usage rules, and an enum
 * listing the three rule results it can return.
 */
using System;
using System.Collections.Generic;

namespace FM.Common.Utilities
{
    public interface IValidatePrescriptionAmountRules
    {
        PrescriptionAmountRuleType? EvaluateRules(DataModel.CodedValue kortDose, DataModel.PhysicalQuantity prescribedAmount, int reiterations, DataModel.CodedValue galenicForm, DataModel.CodedValue doseUnit);
        /// <summary>
        /// Same check as the overload above, but the amount is given as a package count with
        /// package info instead of a physical quantity; either overload may return null instead of
        /// a rule type.
        /// </summary>
        PrescriptionAmountRuleType? EvaluateRules(DataModel.CodedValue kortDose, Double numberOfPackages, IList<DataModel.Forskrivning.DEPRECATED.V2010_04_01.Pakningsinfo> pakningsinfos, int reiterations, DataModel.CodedValue galenicForm, DataModel.CodedValue doseUnit);
    }

    public enum PrescriptionAmountRuleType {
        Over110PercentOfYearlyUsageMoreThanTreeIterations,
        LessThan90PercentOfYearlyUsage,
        Over110PercentOfYearlyUsageLessThanFourIterations
    }
}
