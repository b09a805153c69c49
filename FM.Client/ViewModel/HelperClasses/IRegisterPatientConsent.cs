/*
 * Contract for recording a patient's consent choices: one call updates both consents and may sign
 * and send an M241 message, the other updates only the query permission without sending anything.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.SmartCard;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IRegisterPatientConsent
    {
        SendPatientConsentResult UpdateConsentAndSendM241IfNeeded(bool consentToQueryRf, 
            bool permissionToReceiveM8, 
            CodedString selectedConsentGivenBy, 
            IContext context, ISignDocumentsUsingSmartCard smartCardDocumentSigner);

        void UpdateConsentToQueryRf(bool consent, IContext context);
    }
}
