/*
 * Looks up a patient's medications in Kjernejournal, given three separate consent values and flags
 * for automatic lookup, needed consent and forced authentication. It also reports whether the
 * latest lookup falls within the open samstemming timeout.
 */
using System.Xml.Xsl;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public interface IKjernejournalQueryHandler
    {
        /// <summary>
        /// Returns the LookupResponse directly; each consent is passed as its own ConsentValue.
        /// </summary>
        LookupResponse LookupPatientMedications(IContext context,
            bool isAutomaticLookup,
            bool consentNeeded,
            ConsentValue patientConsent,
            ConsentValue restrictedMedicationsConsent,
            ConsentValue lockedPrescriptionsConsent,
            bool forceKjAuthentication);

        bool LatestKjLookupWithinOpenSamstemmingTimeout(IContext context);
    }
}
