/*
 * Sends a Helfo application status query, or a query for related medications, to the matching
 * refund-service call, based on which identifier is present and on the concrete type of the
 * medication. GetStatus builds four localized status strings and passes them along with the query.
 * The first matching branch wins: a free-text id comes before a preparation id, which comes before
 * the type checks. Apart from the injected service, neither method reads or keeps any state, and
 * when nothing matches the caller gets an empty list instead of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.Model
{
    public class HelfoApplicationStatusProvider : IHelfoApplicationStatusProvider
    {
        /// <summary>
        /// The only dependency; every query is delegated to this service.
        /// </summary>
        private readonly IWcfRefusjonService refService;

        public HelfoApplicationStatusProvider(IWcfRefusjonService refService)
        {
            this.refService = refService;
        }

        public IList<HelfoApplicationProxy> GetStatus(
            ILegemiddel medication, Guid? freeTextMedicationId, Guid? preparationId, 
            CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
        {
            var i18N = I18NProperties.Instance;
            string notRegistered = i18N.S15ApplicationNotRegistered;
            // Passing the literal "{0}" leaves a format placeholder in the approved text instead
            // of a concrete value.
            string approved = i18N.S15ApplicationApproved("{0}");
            string registered = i18N.S15ApplicationRegistered;
            string draft = i18N.S15ApplicationDraft;

            // The array carries the strings by position only, so this order is what the receiver
            // gets: 0 not registered, 1 approved, 2 registered, 3 draft.
            var translation = new [] {notRegistered, approved, registered, draft};

            // A free-text id overrides everything else, so it wins even when medication or
            // preparationId is also supplied.
            if (freeTextMedicationId.HasValue)
                    return refService.GetHelfoStatusForFreetextMedication(freeTextMedicationId.Value, reimbursmentBasis,
                        helfoApplications, translation);
            // A preparation id is checked only when there is no free-text id, and it takes
            // precedence over the medication's type.
            if (preparationId.HasValue)
                return refService.GetHelfoStatusForPreparation(preparationId.Value, reimbursmentBasis,
                    helfoApplications, translation);
            // Both the LegemiddelMerkevare and LegemiddelVirkestoff branches send the medication
            // id together with its ATC code.
            if (medication is LegemiddelMerkevare)
                return refService.GetHelfoStatusForLegemiddelMerkevare(medication.Id,
                    medication.AtcCode(), reimbursmentBasis, helfoApplications, translation);
            if (medication is LegemiddelVirkestoff)
                return refService.GetHelfoStatusForLegemiddelVirkestoff(medication.Id,
                    medication.AtcCode(), reimbursmentBasis, helfoApplications, translation);
            if (medication is Legemiddelpakning)
            {
                var pak = medication as Legemiddelpakning;
                // A package is sent as its Untyped form rather than by id and ATC code.
                return refService.GetHelfoStatusForLegemiddelpakningFromLegemidel(pak.Untyped, reimbursmentBasis, helfoApplications, translation);
            }

            // A null medication, or a type matched by none of the checks, ends here with an empty
            // list.
            return new List<HelfoApplicationProxy>();
        }

        /// <summary>
        /// Follows the same precedence as GetStatus but has no preparation branch; each item the
        /// service returns is cast to LegemiddelMerkevare.
        /// </summary>
        public List<LegemiddelMerkevare> GetRelatedMedicationsWithValidApplication(
            ILegemiddel medication, Guid? freeTextMedicationId,
            CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            if (freeTextMedicationId.HasValue)
            {
                var result = refService.GetRelatedMedicationsWithValidApplicationForFreetextMedication
                    (freeTextMedicationId.Value, reimbursmentBasis, helfoApplications);
                return result.Select(r => (LegemiddelMerkevare)r).ToList();
            }
            if (medication is LegemiddelMerkevare)
            {
                var result = refService.GetRelatedMedicationsWithValidApplicationForLegemiddelMerkevare(
                    medication.Id, reimbursmentBasis, helfoApplications);
                return result.Select(r => (LegemiddelMerkevare)r).ToList();
            }
            if (medication is LegemiddelVirkestoff)
            {
                var result = refService.GetRelatedMedicationsWithValidApplicationForLegemiddelVirkestoff(
                    medication.Id, reimbursmentBasis, helfoApplications);
                return result.Select(r => (LegemiddelMerkevare)r).ToList();
            }
            if (medication is Legemiddelpakning)
            {
                var pak = medication as Legemiddelpakning;
                // Packages are looked up by Varenr, while the other branches use medication.Id.
                var result = refService.GetRelatedMedicationsWithValidApplicationForLegemiddelpakning(
                    pak.Varenr, reimbursmentBasis, helfoApplications);
                return result.Select(r => (LegemiddelMerkevare)r).ToList();
            }
            // A null or unmatched medication gives an empty list, never null.
            return new List<LegemiddelMerkevare>();
        }
    }
}
