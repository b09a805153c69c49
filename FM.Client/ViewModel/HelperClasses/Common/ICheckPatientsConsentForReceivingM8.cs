/*
 * Contract for deciding whether a patient's stored M8 permission still holds.
 */
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface ICheckPatientsConsentForReceivingM8
    {
        bool HasPermissionToReceiveM8(PatientItem patient);
    }
}
