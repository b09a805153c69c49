/*
 * Shows a notification after a registry lookup whose response reports neither LIB nor non-LIB
 * prescriptions for the patient, using the injected presenter and localised texts from the shared
 * I18N instance.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class AlertOfNoPrescriptionsInRfLookupResponse : IAlertOfNoPrescriptionsInRfLookupResponse
    {
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly I18NProperties i18N = I18NProperties.Instance;

        public AlertOfNoPrescriptionsInRfLookupResponse(IMessageBoxPresenter messageBoxPresenter)
        {
            this.messageBoxPresenter = messageBoxPresenter;
        }

        public void ShowNoPrescriptionsNotificationIfNeeded(LookupResponse lookupResponse)
        {
            // If either kind of prescription is present, nothing is shown; a null response throws
            // here because both flags are read without a check.
            if (!lookupResponse.PatientHasLIBPrescriptions && !lookupResponse.PatientHasNonLIBPrescriptions)
            {
                messageBoxPresenter.ShowNotification(i18N.S00RfKjLookupWithNoNewPrescriptionsTitle, i18N.S00RfKjLookupWithNoNewPrescriptions, true);
            }
        }
    }
}
