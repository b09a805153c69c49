/*
 * Abstraction over the RF query and samstemming enablement rules, so view models receive the
 * decision logic as a dependency.
 */
namespace FM.Client.ViewModel.HelperClasses.S00
{
    public interface IDetermineRfQueryButtonBehaviour
    {
        bool ShouldEnableRfQuery(bool isReadonly, bool canQueryRf, bool hasValidCache, bool lastRfLookupWithM25, bool fastlegeInstallation);
        bool ShouldEnableSamstemming(bool isReadonly, bool canQueryRf, bool hasValidCache, bool lastRfLookupWithM25, bool isLibAnsvarlig, bool isRegisteringAsLibAnsvarlig, bool fastlegeInstallation, bool patientHasNoFnrOrDnr, bool hasNotYetSendFirstM251AfterRegistration);
    }
}
