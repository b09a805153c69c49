/*
 * Declares one check run for a PatientItem, told whether the user receives notifications.
 */
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface ICheckForPatientWarnings
    {
        void CheckForPatientWarnings(PatientItem patient, bool userReceivesNotifications);
    }
}
