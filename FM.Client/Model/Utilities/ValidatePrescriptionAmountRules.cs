/*
 * Checks a prescription against yearly usage. Both the schedule's yearly usage and the total
 * prescribed over all dispensings come from the injected calculator, and each of three rules is
 * then tested in the order it was added. The first rule that fails is reported as its rule type.
 * The result is null when all rules pass or when either figure could not be computed. The two
 * public overloads differ only in whether the amount comes as a quantity or as a package count.
 */
namespace FM.Client.Model.Utilities
{
    using System.Collections.Generic;

    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;

    using CodedValue = FM.Common.DataModel.CodedValue;
    using PhysicalQuantity = FM.Common.DataModel.PhysicalQuantity;

    public class ValidatePrescriptionAmountRules : IValidatePrescriptionAmountRules
    {
        private readonly IAmountAndLastUntilCalculator amountAndLastUntilCalculator;

        private readonly IList<IPrescriptionAmountRule> rules = new List<IPrescriptionAmountRule>();

        public ValidatePrescriptionAmountRules(IAmountAndLastUntilCalculator amountAndLastUntilCalculator)
        {
            this.amountAndLastUntilCalculator = amountAndLastUntilCalculator;

            // With a valued total, at most one rule can fail: the two over-110% rules split the
            // reiterations at 3, and the 90% rule needs the total below the lower bound. Order
            // decides the outcome only when the total has no value, since the comparisons in the
            // rules are then false.
            this.rules.Add(new PrescriptionAmountOver110PrcYearlyUsageAndMoreThenTreeIterations());
            this.rules.Add(new PrescriptionAmountRuleLessThan90PercentOfYearlyUsage());
            this.rules.Add(new PrescriptionAmountRulOver110PercentOfYearlyUsageLessThanFourIterations());
        }

        public PrescriptionAmountRuleType? EvaluateRules(
            ShortDoseEncoding kortDoseData, PhysicalQuantity prescribedAmount, int reiterations, CodedValue galenicForm, CodedValue doseUnit)
        {
            var yearlyUsage = this.amountAndLastUntilCalculator.CalculateYearlyUsage(kortDoseData);
            var totalPrescribed =
                this.amountAndLastUntilCalculator.CalculateTotalPrescribed(prescribedAmount, reiterations, galenicForm, doseUnit);

            return this.EvaluateRules(reiterations, totalPrescribed, yearlyUsage);
        }

        public PrescriptionAmountRuleType? EvaluateRules(
            ShortDoseEncoding kortDoseData,
            double numberOfPackages,
            IList<Pakningsinfo> pakningsinfos,
            int reiterations,
            CodedValue galenicForm,
            CodedValue doseUnit)
        {
            var yearlyUsage = this.amountAndLastUntilCalculator.CalculateYearlyUsage(kortDoseData);
            var totalPrescribed =
                this.amountAndLastUntilCalculator.CalculateTotalPrescribed(numberOfPackages, pakningsinfos, reiterations, galenicForm, doseUnit);

            return this.EvaluateRules(reiterations, totalPrescribed, yearlyUsage);
        }

        private PrescriptionAmountRuleType? EvaluateRules(int reiterations, PhysicalQuantity totalPrescribed, double? yearlyUsage)
        {
            PrescriptionAmountRuleType? result = null;
            if (totalPrescribed != null && yearlyUsage != null)
            {
                foreach (var rule in this.rules)
                {
                    // Om regelen ikke overholdes retuneres regelen som først brytes
                    if (!rule.EvaluateRule(totalPrescribed.V, reiterations, yearlyUsage.Value))
                    {
                        result = rule.RuleType;
                        break;
                    }
                }
            }

            return result;
        }

        private class PrescriptionAmountOver110PrcYearlyUsageAndMoreThenTreeIterations : IPrescriptionAmountRule
        {
            /// <summary>
            /// Broken only when the total exceeds 110% of yearly usage and there are more than 3
            /// reiterations; yearly usage 372 allows up to 409.2.
            /// </summary>
            public bool EvaluateRule(double? totalPrescribedAmount, int reiterations, double yearlyUsage)
            {
                return totalPrescribedAmount <= (yearlyUsage * 1.1) || reiterations <= 3;
            }

            public PrescriptionAmountRuleType RuleType
            {
                get
                {
                    return PrescriptionAmountRuleType.Over110PercentOfYearlyUsageMoreThanTreeIterations;
                }
            }
        }

        private class PrescriptionAmountRuleLessThan90PercentOfYearlyUsage : IPrescriptionAmountRule
        {
            /// <summary>
            /// Broken when the total is under 90% of yearly usage, unless there are no
            /// reiterations; with yearly usage 372 the floor is 334.8.
            /// </summary>
            public bool EvaluateRule(double? totalPrescribedAmount, int reiterations, double yearlyUsage)
            {
                return totalPrescribedAmount >= (yearlyUsage * 0.9) || reiterations == 0;
            }

            public PrescriptionAmountRuleType RuleType
            {
                get
                {
                    return PrescriptionAmountRuleType.LessThan90PercentOfYearlyUsage;
                }
            }
        }

        private class PrescriptionAmountRulOver110PercentOfYearlyUsageLessThanFourIterations : IPrescriptionAmountRule
        {
            /// <summary>
            /// Counterpart of the first rule for 0 to 3 reiterations: a total of 450 against yearly
            /// usage 372 with 2 reiterations fails here and is reported as this rule's type.
            /// </summary>
            public bool EvaluateRule(double? totalPrescribedAmount, int reiterations, double yearlyUsage)
            {
                return totalPrescribedAmount <= (yearlyUsage * 1.1) || reiterations >= 4;
            }

            public PrescriptionAmountRuleType RuleType
            {
                get
                {
                    return PrescriptionAmountRuleType.Over110PercentOfYearlyUsageLessThanFourIterations;
                }
            }
        }

        /// <summary>
        /// Each rule returns true when the prescription passes; a null total makes its comparison
        /// false, so the result then rests on the reiteration test alone.
        /// </summary>
        private interface IPrescriptionAmountRule
        {
            bool EvaluateRule(double? totalPrescribedAmount, int reiterations, double yearlyUsage);

            PrescriptionAmountRuleType RuleType
            {
                get;
            }
        }
    }
}
