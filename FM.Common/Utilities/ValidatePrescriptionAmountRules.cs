/*
 * Checks a prescribed amount against a patient's yearly usage and reports the first broken rule.
 * Both public overloads ask the injected calculator for the yearly usage and for the total
 * prescribed amount, in one case from a quantity and in the other from a package count. They then
 * hand both values to a shared private evaluator. That evaluator walks a fixed list of three rules
 * in the order the constructor added them, and returns null when nothing fails.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01;

namespace FM.Common.Utilities
{
	public class ValidatePrescriptionAmountRules : IValidatePrescriptionAmountRules
	{
		private readonly IAmountAndLastUntilCalculator amountAndLastUntilCalculator;

		/// <summary>
		/// Built once per instance; its order decides which rule type is reported when more than
		/// one rule fails.
		/// </summary>
		private readonly IList<IPrescriptionAmountRule> rules = new List<IPrescriptionAmountRule>();


		public ValidatePrescriptionAmountRules(IAmountAndLastUntilCalculator amountAndLastUntilCalculator)
		{
			this.amountAndLastUntilCalculator = amountAndLastUntilCalculator;

			// Rules 1 and 3 split on the reiteration count (above 3 versus below 4), so for any
			// integer count exactly one upper-limit rule applies.
			this.rules.Add(new PrescriptionAmountOver110PrcYearlyUsageAndMoreThenTreeIterations());
			this.rules.Add(new PrescriptionAmountRuleLessThan90PercentOfYearlyUsage());
			this.rules.Add(new PrescriptionAmountRulOver110PercentOfYearlyUsageLessThanFourIterations());
		}


		/// <summary>
		/// Evaluate rules that a valid amount
		/// </summary>
		/// <param name="kortDose">kortDose</param>
		/// <param name="prescribedAmount">how many times a day</param>
		/// <param name="reiterations">how many times shall this prescribtion be evaluated</param>
		/// <returns>rule that did not evaluate ok</returns>
		public PrescriptionAmountRuleType? EvaluateRules(CodedValue kortDose, PhysicalQuantity prescribedAmount, int reiterations, CodedValue galenicForm, CodedValue doseUnit)
		{  
			// Calculate yearly usage
			var yearlyUsage = this.amountAndLastUntilCalculator.CalculateYearlyUsage(kortDose);

			// Calculate prescribed amount
			var totalPrescribed = this.amountAndLastUntilCalculator.CalculateTotalPrescribed(prescribedAmount, reiterations, galenicForm, doseUnit);

			// A null return means either that all rules passed or that a value could not be
			// calculated.
			return this.EvaluateRules(reiterations, totalPrescribed, yearlyUsage);
		}


		/// <summary>
		/// Same flow as the quantity overload; only the way the total is calculated differs.
		/// </summary>
		public PrescriptionAmountRuleType? EvaluateRules(CodedValue kortDose, double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiterations, CodedValue galenicForm, CodedValue doseUnit)
		{
			// Calculate yearly usage
			var yearlyUsage = this.amountAndLastUntilCalculator.CalculateYearlyUsage(kortDose);

			// Calculate prescribed amount
			var totalPrescribed = this.amountAndLastUntilCalculator.CalculateTotalPrescribed(numberOfPackages, pakningsinfos, reiterations, galenicForm, doseUnit);

			return this.EvaluateRules(reiterations, totalPrescribed, yearlyUsage);
		}
		
		
		/// <summary>
		/// Example: with yearly usage 100, 2 reiterations and a total of 115, rule 1 is skipped,
		/// rule 2 passes (115 ≥ 90) and rule 3 fails (115 &gt; 110), so its type is returned.
		/// </summary>
		private PrescriptionAmountRuleType? EvaluateRules(int reiterations, PhysicalQuantity totalPrescribed, double? yearlyUsage)
		{
			PrescriptionAmountRuleType? type = null;

			// If either value is missing, no rule runs and the result is null rather than a
			// failure.
			if (totalPrescribed != null && yearlyUsage != null)
			{
				foreach (var rule in this.rules)
				{
					// If V is null, each lifted comparison in the rules returns false, so
					// whichever rule applies first fails. With 0 reiterations this is rule 3.
					if (rule.EvaluateRule(totalPrescribed.V, reiterations, yearlyUsage.Value) == false)
					{
						type = rule.RuleType;
						break;
					}
				}
			}

			return type;
		}

        
		#region interface IPrescriptionAmountRule
	
		private interface IPrescriptionAmountRule
		{
			bool EvaluateRule(double? totalPrescribedAmount, int reiterations, double yearlyUsage);
			PrescriptionAmountRuleType RuleType { get; }
		}
	
		#endregion
	
	
		#region PrescriptionAmountRules
	
		private class PrescriptionAmountOver110PrcYearlyUsageAndMoreThenTreeIterations : IPrescriptionAmountRule
		{

			public bool EvaluateRule(double? totalPrescribedAmount, int reiterations, double yearlyUsage)
			{
				// Upper limit of 110% of yearly usage, applied only when there are more than 3
				// reiterations.
				if (reiterations > 3)
				{
					return (totalPrescribedAmount <= (yearlyUsage * 1.10));
				}
		
				return true;
			}
		
			public PrescriptionAmountRuleType RuleType 
			{ 
				get
				{
					return PrescriptionAmountRuleType.Over110PercentOfYearlyUsageMoreThanTreeIterations;
				}
			}
		
		}
	
		#endregion
	
		#region PrescriptionAmountRuleLessThan90PercentOfYearlyUsage
	

		private class PrescriptionAmountRuleLessThan90PercentOfYearlyUsage : IPrescriptionAmountRule
		{

			public bool EvaluateRule(double? totalPrescribedAmount, int reiterations, double yearlyUsage)
			{
				// Lower limit of 90% of yearly usage; it is not checked when there are 0
				// reiterations.
				if (reiterations != 0)
				{
					return (totalPrescribedAmount >= (yearlyUsage * 0.90));
				}
		
				return true;
			}
		
			public PrescriptionAmountRuleType RuleType 
			{ 
				get
				{
					return PrescriptionAmountRuleType.LessThan90PercentOfYearlyUsage;
				}
			}
		
		}
	
		#endregion
	
		#region PrescriptionAmountRulOver110PercentOfYearlyUsageLessThanFourIterations
	
		private class PrescriptionAmountRulOver110PercentOfYearlyUsageLessThanFourIterations : IPrescriptionAmountRule
		{

			public bool EvaluateRule(double? totalPrescribedAmount, int reiterations, double yearlyUsage)
			{
				// Same 110% upper limit as the first rule, covering reiteration counts 0 to 3.
				if (reiterations < 4)
				{
					return (totalPrescribedAmount <= (yearlyUsage * 1.10));
				}
		
				return true;
			}
		
			public PrescriptionAmountRuleType RuleType 
			{ 
				get
				{
					return PrescriptionAmountRuleType.Over110PercentOfYearlyUsageLessThanFourIterations;
				}
			}
		}
	
		#endregion
	}
}
