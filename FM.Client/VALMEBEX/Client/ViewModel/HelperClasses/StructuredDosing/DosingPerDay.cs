/*
 * Base type for one day of structured dosing; subclasses supply the description, emptiness and
 * numeric daily total, shown here as text.
 */
using System.Globalization;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;

namespace VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing
{
    public abstract class DosingPerDay : ViewModelData
    {
        public abstract string Description { get; }
        public abstract bool IsEmpty { get; }
        public abstract double TotalDosingPerDay { get; }

        public string TotalAmountPerDay
        {
            // Uses the current culture, so the decimal separator follows the user's locale.
            get { return TotalDosingPerDay.ToString(CultureInfo.CurrentCulture); }
        }
    }
}
