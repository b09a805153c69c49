/*
 * Common base for the treatment day patterns. It adds nothing, so its IsValid stays true.
 */
namespace FM.Client.ViewModel.HelperClasses.StructuredDosing {
    public class TreatmentDays : ViewModelData {
    }
}
