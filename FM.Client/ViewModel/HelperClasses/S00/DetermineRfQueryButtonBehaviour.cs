/*
 * Boolean rules deciding whether the RF query and samstemming buttons are enabled, built only from
 * flags the caller passes in.
 */
namespace FM.Client.ViewModel.HelperClasses.S00
{
    public class DetermineRfQueryButtonBehaviour : IDetermineRfQueryButtonBehaviour
    {
        public bool ShouldEnableRfQuery(bool isReadonly, bool canQueryRf, bool hasValidCache, bool lastRfLookupWithM25, bool fastlegeInstallation)
        {
            // Because canQueryRf is required both inside and outside the parentheses, this reduces
            // to !isReadonly && canQueryRf, so the cache, M25 and fastlege flags cannot change the
            // result.
            return (!isReadonly && (canQueryRf || (hasValidCache && !fastlegeInstallation || lastRfLookupWithM25))) && canQueryRf;
        }
        public bool ShouldEnableSamstemming(bool isReadonly, bool canQueryRf, bool hasValidCache, bool lastRfLookupWithM25, bool isLibAnsvarlig, bool isRegisteringAsLibAnsvarlig, bool fastlegeInstallation, bool patientHasNoFnrOrDnr, bool hasNotYetSendFirstM251AfterRegistration)
        {
            // True for a lib-ansvarlig user who has already sent the first M251; that case always
            // disables samstemming.
            var shouldNotSam = isLibAnsvarlig && !hasNotYetSendFirstM251AfterRegistration;

            // Since !shouldNotSam is already required, the last parenthesised clause is always
            // true, so canQueryRf and isRegisteringAsLibAnsvarlig have no effect; example:
            // writable, valid cache, non-fastlege, not lib-ansvarlig and a known fnr/dnr gives
            // true.
            return ((!isReadonly && hasValidCache && (!fastlegeInstallation || lastRfLookupWithM25)) && !shouldNotSam && (!canQueryRf || isRegisteringAsLibAnsvarlig || !shouldNotSam)) && !patientHasNoFnrOrDnr;
        }
    }
}
