/*
 * Pure boolean rules for enabling the RF query and samstemming buttons, both requiring a view that
 * is not readonly.
 */
namespace FM.Client.ViewModel.HelperClasses.S00
{
    public class DetermineRfQueryButtonBehavior : IDetermineRfQueryButtonBehavior
    {
        public bool ShouldEnableRfQuery(bool isReadonly, bool canQueryRf)
        {
          return !isReadonly && canQueryRf;
        }

        public bool ShouldEnableSamstemming(bool isReadonly, bool hasValidCache, bool lastRfLookupWithM25, bool isMdResponsible, bool fastlegeInstallation, bool patientHasNoFnrOrDnr, bool hasNotYetSentFirstM251AfterRegistration, bool hasKjLookupConsent, bool hasCaveBlockingQueue)
        {
          // For example, a fastlege installation with no M25 lookup and no KJ consent stays
          // disabled even with a valid cache.
          return !isReadonly && hasValidCache && !patientHasNoFnrOrDnr && (!fastlegeInstallation || lastRfLookupWithM25 || hasKjLookupConsent) && (!isMdResponsible || hasNotYetSentFirstM251AfterRegistration || hasCaveBlockingQueue);
        }
    }
}
