/*
 * Resolves reimbursement authorities (Refusjonshjemmel) and reimbursement groups (Refusjonsgruppe)
 * from OppfRefusjon link records. These are fetched through refusjonLinkRepo by field name ("Id",
 * "GroupNr", "Hjemmel") and narrowed with the base class's GetActive or GetActiveOrNewestInactive.
 * Lookups by group id issue one query per id and flatten the results, and groups are reached by
 * expanding each authority's Refusjonsgruppe collection. The product lookup fetches a product
 * through productRepository and takes its referenced group ids.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Library;
using FM.Common.DataModel.M30.V2013_10_08;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.Core.Repositories
{
    public class RefusjonRepository : FestEntityRepositoryBase, IRefusjonRepository
    {
        private readonly IFestRecordRepository<OppfRefusjon> refusjonLinkRepo;
        private readonly IHandelsvareRepository productRepository;

        public RefusjonRepository(IFestRecordRepository<OppfRefusjon> refusjonLinkRepo, IHandelsvareRepository productRepository)
        {
            this.refusjonLinkRepo = refusjonLinkRepo;
            this.productRepository = productRepository;
        }

        public Refusjonshjemmel GetActiveRefusjonshjemmelByGroupId(string id)
        {
            // Wraps the single id in an array and returns null when no active authority is found.
            return GetActiveRefusjonshjemmelByGroupId(new[] { id }).FirstOrDefault();
        }

        public IEnumerable<Refusjonshjemmel> GetActiveRefusjonshjemmelByGroupId(IEnumerable<string> ids)
        {
            // Deferred: one repository query runs per id each time the result is enumerated. The
            // result selector discards the id, and repeated ids yield repeated authorities.
            return ids.SelectMany(
                id => GetActive(refusjonLinkRepo.Get("Id", id)), 
                (id, oppfRefusjon) => oppfRefusjon.Refusjonshjemmel);
        }

        public IEnumerable<Refusjonshjemmel> GetActiveRefusjonshjemmelByGruppeNr(string nr)
        {
            return GetActive(refusjonLinkRepo.Get("GroupNr", nr)).Select(
                oppfRefusjon => oppfRefusjon.Refusjonshjemmel);
        }

        private Refusjonshjemmel GetActiveOrLatestRefusjonshjemmelByGruppeNr(string nr)
        {
            // Null when no link record is returned for the number.
            return GetActiveOrNewestInactive(refusjonLinkRepo.Get("GroupNr", nr))?.Refusjonshjemmel;
        }

        public IEnumerable<Refusjonsgruppe> GetActiveRefusjonsgruppeById(IEnumerable<string> ids)
        {
            // Yields every group listed by the matching authorities, including groups whose Id was
            // not requested.
            return GetActiveRefusjonshjemmelByGroupId(ids).SelectMany(
                refusjonshjemmel => refusjonshjemmel.Refusjonsgruppe, 
                (refusjonshjemmel, refusjonsgruppe) => refusjonsgruppe);
        }

        public IEnumerable<Refusjonsgruppe> GetActiveRefusjonsgruppesByProductId(string productId, string refHjemmel)
        {
            // When no product is found, the empty list is returned.
            var oppfProduct = productRepository.GetActiveOrLatestInactiveHandelsvareByProductId(productId);
            var refusjonGroups = new List<Refusjonsgruppe>();

            if (oppfProduct != null)
            {
                IList<string> refGroups = null;

                // Only the first category with a non-null Refusjon supplies group ids, checked in
                // the order MedForbMatr, Naringsmiddel, Brystprotese.
                if (oppfProduct.MedForbMatr?.Refusjon != null)
                {
                    refGroups = oppfProduct.MedForbMatr.Refusjon.RefRefusjonsgruppe;
                }
                else if (oppfProduct.Naringsmiddel?.Refusjon != null)
                {
                    refGroups = oppfProduct.Naringsmiddel.Refusjon.RefRefusjonsgruppe;
                }
                else if (oppfProduct.Brystprotese?.Refusjon != null)
                {
                    refGroups = oppfProduct.Brystprotese.Refusjon.RefRefusjonsgruppe;
                }

                if (refGroups != null)
                {
                    // Example: with refGroups ["g1","g2"] and refHjemmel "X", the authorities for
                    // g1 and g2 are kept if Refusjonshjemmel1.V is "X" (all are kept if refHjemmel
                    // is blank). They are then expanded to their groups, filtered back to ids g1
                    // and g2, and deduplicated by Id because two authorities may list the same
                    // group.
                    refusjonGroups = GetActiveRefusjonshjemmelByGroupId(refGroups)
                                        .Where(x => string.IsNullOrWhiteSpace(refHjemmel) || x.Refusjonshjemmel1.V == refHjemmel)
                                        .SelectMany(refusjonshjemmel => refusjonshjemmel.Refusjonsgruppe, (refusjonshjemmel, refusjonsgruppe) => new { refusjonshjemmel, refusjonsgruppe })
                                        .Where(a => refGroups.Contains(a.refusjonsgruppe.Id))
                                        .Select(a => a.refusjonsgruppe)
                                        .Distinct(new LambdaComparer<Refusjonsgruppe>((x,y) => x.Id == y.Id))
                                        .ToList();
                }
            }

            return refusjonGroups;
        }

        public Refusjonshjemmel GetRefusjonHjemmelByValue(IList<string> reimbursementGroupIds, CodedValue cv)
        {
            Refusjonshjemmel hjemmel = null;
            var hjemmels = GetActiveRefusjonshjemmelByGroupId(reimbursementGroupIds);

            if(hjemmels != null)
            {
                // First active authority whose Refusjonshjemmel1.V equals cv.V, or null; cv must
                // not be null.
                hjemmel = hjemmels.FirstOrDefault(rh => rh.Refusjonshjemmel1.V == cv.V);
            }

            return hjemmel;
        }

        public Refusjonshjemmel GetRefusjonHjemmelByGroupIdsAndValue(IList<string> reimbursementGroupIds, CodedValue cv)
        {
            Refusjonshjemmel hjemmel = null;
            var hjemmels = GetActiveRefusjonshjemmelByGroupId(reimbursementGroupIds);

            if (hjemmels != null)
            {
                // Same lookup and null behaviour as GetRefusjonHjemmelByValue.
                hjemmel = hjemmels.FirstOrDefault(rh => rh.Refusjonshjemmel1.V == cv.V);
            }

            return hjemmel;
        }


        public IEnumerable<Refusjonsgruppe> GetActiveRefusjonsgruppeByGruppeNr(string nr)
        {
            // The authorities found by number may list other groups, so only groups whose GruppeNr
            // equals nr are kept.
            return GetActiveRefusjonshjemmelByGruppeNr(nr).SelectMany(
                refusjonshjemmel => refusjonshjemmel.Refusjonsgruppe,
                (refusjonshjemmel, refusjonsgruppe) => new { refusjonshjemmel, refusjonsgruppe }).Where(a => a.refusjonsgruppe.GruppeNr.V == nr).Select(a => a.refusjonsgruppe);
        }

        public Refusjonsgruppe GetActiveOrLatestRefusjonsgruppeByGruppeNr(string nr)
        {
            Refusjonsgruppe refusjonsgruppe = null;
            var refusjonshjemmel = GetActiveOrLatestRefusjonshjemmelByGruppeNr(nr);
            if(refusjonshjemmel != null)
            {
                // Null when no authority is found or none of its groups carries GruppeNr nr.
                refusjonsgruppe = refusjonshjemmel.Refusjonsgruppe.Where(refusjonsgruppe2 => refusjonsgruppe2.GruppeNr.V == nr).FirstOrDefault();
            }
            return refusjonsgruppe;
        }

        public OppfRefusjon GetOppfRefusjonByGroupId(string groupId)
        {
            // Unlike the other lookups, the link record is not passed through GetActive.
            return refusjonLinkRepo.GetSingle("Id", groupId);
        }
        
        public Refusjonshjemmel GetRefhjemmelByRefhjemmelValue(CodedValue cv)
        {
            // First active link whose "Hjemmel" field matches cv.V, mapped to its authority, or
            // null.
            return GetActive(refusjonLinkRepo.Get("Hjemmel", cv.V)).Select(oppfRefusjon => oppfRefusjon.Refusjonshjemmel).FirstOrDefault();
        }
    }
}
