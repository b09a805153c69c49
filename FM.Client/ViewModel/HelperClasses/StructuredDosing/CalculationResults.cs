using System;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing
{
    /// <summary>
    /// What a structured dosing calculation gives: an amount (per reiteration, or a number of
    /// packages) and the date it reaches; either may be missing when it cannot be calculated.
    /// </summary>
    public class CalculationResults
    {
        public CalculationResults(double? amount, DateTime? date)
        {
            Amount = amount;
            Date = date;
        }

        public double? Amount { get; }

        public DateTime? Date { get; }
    }
}
