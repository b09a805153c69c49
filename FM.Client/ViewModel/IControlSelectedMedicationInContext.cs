/*
 * Declares one read-write SelectedMedication property.
 */
using FM.Client.ViewModel.HelperClasses.Common;

namespace FM.Client.ViewModel
{
    public interface IControlSelectedMedicationInContext
    {
        SelectedMedication SelectedMedication { get; set; }
    }
}
