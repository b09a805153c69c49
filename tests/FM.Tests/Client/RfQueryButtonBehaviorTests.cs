/*
 * Checks DetermineRfQueryButtonBehavior. An RF query needs a writable view and permission to
 * query. Reconciliation needs a writable view, a valid cache and a national id. A GP installation
 * also needs an M25 lookup or core record consent. A multidose-responsible user also needs either
 * no M251 sent yet after registration or a blocking cave queue. Samstemming starts from a case
 * that enables the button, and each assertion flips one or two flags.
 */
using FM.Client.ViewModel.HelperClasses.S00;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The patient view (S00) enables the RF query and reconciliation (samstemming) buttons by these rules.
    /// </summary>
    public class RfQueryButtonBehaviorTests
    {
        private readonly DetermineRfQueryButtonBehavior rules = new DetermineRfQueryButtonBehavior();

        [Fact]
        public void Rf_query_needs_a_writable_view_and_permission_to_query()
        {
            // Only the case with both conditions met enables the button.
            Assert.True(rules.ShouldEnableRfQuery(isReadonly: false, canQueryRf: true));
            Assert.False(rules.ShouldEnableRfQuery(isReadonly: true, canQueryRf: true));
            Assert.False(rules.ShouldEnableRfQuery(isReadonly: false, canQueryRf: false));
        }

        [Fact]
        public void Reconciliation_needs_a_valid_cache_and_a_national_id()
        {
            // The defaults give a writable view, a valid cache and a national id, at neither a GP
            // installation nor a multidose-responsible user, so the button is enabled.
            Assert.True(Samstemming());
            Assert.False(Samstemming(isReadonly: true));
            Assert.False(Samstemming(hasValidCache: false));
            Assert.False(Samstemming(patientHasNoFnrOrDnr: true));
        }

        [Fact]
        public void At_a_gp_installation_reconciliation_needs_an_m25_lookup_or_core_record_consent()
        {
            // At a GP installation, reconciliation is off unless one of the two extra conditions
            // holds.
            Assert.False(Samstemming(fastlegeInstallation: true));
            Assert.True(Samstemming(fastlegeInstallation: true, lastRfLookupWithM25: true));
            Assert.True(Samstemming(fastlegeInstallation: true, hasKjLookupConsent: true));
        }

        [Fact]
        public void A_multidose_responsible_user_reconciles_only_before_the_first_m251_or_with_a_blocking_queue()
        {
            // For a multidose-responsible user, either exception turns reconciliation back on.
            Assert.False(Samstemming(isMdResponsible: true));
            Assert.True(Samstemming(isMdResponsible: true, hasNotYetSentFirstM251AfterRegistration: true));
            Assert.True(Samstemming(isMdResponsible: true, hasCaveBlockingQueue: true));
        }

        /// <summary>
        /// The defaults are chosen so the result is true, and each named argument changes one
        /// condition from that case.
        /// </summary>
        private bool Samstemming(bool isReadonly = false, bool hasValidCache = true, bool lastRfLookupWithM25 = false, bool isMdResponsible = false,
            bool fastlegeInstallation = false, bool patientHasNoFnrOrDnr = false, bool hasNotYetSentFirstM251AfterRegistration = false,
            bool hasKjLookupConsent = false, bool hasCaveBlockingQueue = false)
        {
            return rules.ShouldEnableSamstemming(isReadonly, hasValidCache, lastRfLookupWithM25, isMdResponsible, fastlegeInstallation,
                patientHasNoFnrOrDnr, hasNotYetSentFirstM251AfterRegistration, hasKjLookupConsent, hasCaveBlockingQueue);
        }
    }
}
