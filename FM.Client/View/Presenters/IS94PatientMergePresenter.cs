/*
 * Declares one call with no arguments that opens the patient merge screen and returns nothing.
 */
namespace FM.Client.View.Presenters
{
    public interface IS94PatientMergePresenter
    {
        void ShowPatientMergeScreen();
    }
}
