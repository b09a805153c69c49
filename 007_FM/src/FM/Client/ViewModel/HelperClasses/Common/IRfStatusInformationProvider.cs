using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.ExpressionProvider.Localization;
using FM.Common.Language;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IRfStatusInformationProvider
    {
        /// <summary>
        /// Derives the status column content for a registry prescription.
        /// </summary>
        RfStatusInformation GetColumnInformation(PrescriptionInformation prescription);
    }
}
