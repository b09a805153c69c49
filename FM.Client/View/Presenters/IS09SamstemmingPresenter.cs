/*
 * Opens the Samstemming screen for a LookupResponse, given an IContainListOfPrescriptions named
 * s00 and an IWantNotificationOnSamstemming notifier. Three flags choose whether patient
 * prescriptions are loaded, whether the run is automatic and whether it is a discharge.
 */
using FM.Common.ClientServerApi;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public interface IS09SamstemmingPresenter
    {
        void Show(LookupResponse lookupResponse, IContainListOfPrescriptions s00, IWantNotificationOnSamstemming samstemmingNotifier, bool loadPatientPrescriptions, bool automaticSamstemming, bool isInDischarge);
    }
}
