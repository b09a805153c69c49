/*
 * Decides from plain flags whether the Rf query and samstemming buttons are enabled; both methods
 * take only booleans, so callers must gather that state first.
 */
namespace FM.Client.ViewModel.HelperClasses.S00
{
    public interface IDetermineRfQueryButtonBehavior
    {
        /// <returns>True if it is active</returns>
        bool ShouldEnableRfQuery(bool isReadonly, bool canQueryRf);

        /// <returns>True if it is active</returns>
        bool ShouldEnableSamstemming(
            bool isReadonly,
            bool hasValidCache,
            bool lastRfLookupWithM25,
            bool isMdResponsible,
            bool fastlegeInstallation,
            bool patientHasNoFnrOrDnr,
            bool hasNotYetSentFirstM251AfterRegistration,
            bool hasKjLookupConsent,
            bool hasCaveBlockingQueue);
    }
}
