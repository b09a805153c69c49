/*
 * Maps one PrescriptionInformation to the RfStatusInformation used for its status column.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IRfStatusInformationProvider
    {
        RfStatusInformation GetColumnInformation(PrescriptionInformation prescription);
    }
}
