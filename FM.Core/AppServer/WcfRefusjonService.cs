using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Library;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Core.Repositories;
using LibViewer = VALMEBEX.Common.DataModel.Viewer.LibViewer;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade for reimbursement (refusjon): the paragraph 2 reimbursement codes and their conditions of a
    /// medication, the active reimbursement groups it refers to, the reimbursement rule (hjemmel) with its
    /// conditions, and the status of the patient's Helfo applications (through IHelfoApplicationStatusProvider).
    /// Medications come either by id (looked up in the catalogue, active or newest inactive) or as the XML of
    /// the item; the answers go back as plain XML.
    /// </summary>
    public class WcfRefusjonService : IWcfRefusjonService
    {
        private readonly IRefusjonRepository refusjonRepository;
        private readonly IVilkarRepository vilkarRepository;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IHelfoApplicationStatusProvider helfoApplicationStatusProvider;

        public WcfRefusjonService(IRefusjonRepository refusjonRepository, IVilkarRepository vilkarRepository, ILegemiddelRepository legemiddelRepository,
            IHelfoApplicationStatusProvider helfoApplicationStatusProvider)
        {
            this.refusjonRepository = refusjonRepository;
            this.vilkarRepository = vilkarRepository;
            this.legemiddelRepository = legemiddelRepository;
            this.helfoApplicationStatusProvider = helfoApplicationStatusProvider;
        }

        /// <summary>
        /// One entry per distinct id; an id not in the catalogue gets an empty list.
        /// </summary>
        public Dictionary<string, IList<IRefusjonCode>> GetRefusjonCodesPairedWithMerkevares(IList<string> legemiddelMerkevareIds)
        {
            var codesByMerkevare = new Dictionary<string, IList<IRefusjonCode>>();
            foreach (var id in legemiddelMerkevareIds)
            {
                var oppfMerkevare = legemiddelRepository.GetLegemiddelMerkevare(id);
                codesByMerkevare[id] = oppfMerkevare == null
                    ? new List<IRefusjonCode>()
                    : GetParagraph2Codes(GetGroupIds(oppfMerkevare.LegemiddelMerkevare));
            }
            return codesByMerkevare;
        }

        public IList<IRefusjonCode> GetRefusjonCodesForMerkevareIds(IList<string> legemiddelMerkevareIds)
        {
            var merkevares = legemiddelRepository.GetLegemiddelMerkevare(legemiddelMerkevareIds).Select(oppf => (ILegemiddel)oppf.LegemiddelMerkevare);
            return GetParagraph2Codes(merkevares.SelectMany(GetGroupIds));
        }

        public IList<IRefusjonCode> GetRefusjonCodes(IList<XElement> legemiddelMerkevares)
        {
            var merkevares = legemiddelMerkevares.Select(xml => (ILegemiddel)(LegemiddelMerkevare)xml);
            return GetParagraph2Codes(merkevares.SelectMany(GetGroupIds));
        }

        /// <summary>
        /// The codes of the medication as it stands in the prescription (its copy of the catalogue item); a
        /// free-text prescription, or an item that is no medication prescription, has none.
        /// </summary>
        public List<Refusjonskode> GetRefusjonCodesForPrescription(VibItem vibItem)
        {
            var codes = new List<Refusjonskode>();
            if (vibItem.IsLib)
            {
                var libViewer = new LibViewer(vibItem);
                if (!libViewer.IsFreeText)
                {
                    var groupIds = libViewer.IsPreparation ? GetGroupIds(libViewer.PreparationCopy) : GetGroupIds(libViewer.LegemiddelCopy);
                    codes.AddRange(GetParagraph2Codes(groupIds).Select(code => code.Code));
                }
            }
            return codes;
        }

        /// <summary>
        /// Item1: the paragraph 2 codes of the item (a mixture: of all its components); Item2: the active
        /// conditions those codes refer to, each once.
        /// </summary>
        public Tuple<IList<IRefusjonCode>, IList<XElement>> GetRefusjonCodesAndVilkars(XElement prescribableObject)
        {
            var prescribable = LegemiddelConverter.ConvertLegemiddel(prescribableObject);
            var groupIds = prescribable is Legemiddelblanding
                ? GetGroupIds((Legemiddelblanding)prescribable)
                : GetGroupIds(prescribable as ILegemiddel);

            var codes = GetParagraph2Codes(groupIds);
            var vilkarIds = codes.SelectMany(code => code.Code.Refusjonsvilkar.Select(refusjonsvilkar => refusjonsvilkar.RefVilkar)).Distinct().ToList();

            return new Tuple<IList<IRefusjonCode>, IList<XElement>>(codes, GetVilkars(vilkarIds));
        }

        public IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelMerkevare(string legemiddelMerkevareId, string atcCode, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications,
            IList<string> translations = null)
        {
            var merkevare = legemiddelRepository.GetLegemiddelMerkevare(legemiddelMerkevareId)?.LegemiddelMerkevare;
            return helfoApplicationStatusProvider.GetStatus(merkevare, null, null, reimbursmentBasis, helfoApplications, translations);
        }

        public IList<HelfoApplicationProxy> GetHelfoStatusForFreetextMedication(Guid freeTextMedicationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications,
            IList<string> translations = null)
        {
            return helfoApplicationStatusProvider.GetStatus(null, freeTextMedicationId, null, reimbursmentBasis, helfoApplications, translations);
        }

        public IList<HelfoApplicationProxy> GetHelfoStatusForPreparation(Guid preparationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications,
            IList<string> translations = null)
        {
            return helfoApplicationStatusProvider.GetStatus(null, null, preparationId, reimbursmentBasis, helfoApplications, translations);
        }

        public IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelVirkestoff(string legemiddelVirkestoffId, string atcCode, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications,
            IList<string> translations = null)
        {
            var virkestoff = legemiddelRepository.GetLegemiddelVirkestoff(legemiddelVirkestoffId)?.LegemiddelVirkestoff;
            return helfoApplicationStatusProvider.GetStatus(virkestoff, null, null, reimbursmentBasis, helfoApplications, translations);
        }

        public IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelpakning(string varenummer, string atcCode, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
        {
            var pakning = legemiddelRepository.GetLegemiddelpakning(varenummer)?.Legemiddelpakning;
            return helfoApplicationStatusProvider.GetStatus(pakning, null, null, reimbursmentBasis, helfoApplications, translations);
        }

        public IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelpakningFromLegemidel(XElement medication, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
        {
            var legemiddel = LegemiddelConverter.ConvertLegemiddel(medication) as ILegemiddel;
            return helfoApplicationStatusProvider.GetStatus(legemiddel, null, null, reimbursmentBasis, helfoApplications, translations);
        }

        public IList<XElement> GetRelatedMedicationsWithValidApplicationForLegemiddelMerkevare(string legemiddelMerkevareId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            var merkevare = legemiddelRepository.GetLegemiddelMerkevare(legemiddelMerkevareId)?.LegemiddelMerkevare;
            return GetRelatedMedications(merkevare, null, reimbursmentBasis, helfoApplications);
        }

        public IList<XElement> GetRelatedMedicationsWithValidApplicationForFreetextMedication(Guid freeTextMedicationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            return GetRelatedMedications(null, freeTextMedicationId, reimbursmentBasis, helfoApplications);
        }

        public IList<XElement> GetRelatedMedicationsWithValidApplicationForLegemiddelVirkestoff(string legemiddelVirkestoffId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            var virkestoff = legemiddelRepository.GetLegemiddelVirkestoff(legemiddelVirkestoffId)?.LegemiddelVirkestoff;
            return GetRelatedMedications(virkestoff, null, reimbursmentBasis, helfoApplications);
        }

        public IList<XElement> GetRelatedMedicationsWithValidApplicationForLegemiddelpakning(string varenummer, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            var pakning = legemiddelRepository.GetLegemiddelpakning(varenummer)?.Legemiddelpakning;
            return GetRelatedMedications(pakning, null, reimbursmentBasis, helfoApplications);
        }

        /// <summary>
        /// The active groups with the given ids, each once.
        /// </summary>
        public IList<XElement> GetActiveRefusjonGroupsByGroupIds(IList<string> refusionGroupIds)
        {
            return GetActiveGroups(refusionGroupIds).Select(group => group.Untyped).ToList();
        }

        public IList<XElement> GetRefusjonGroupsForLegemiddelMerkevare(string merkevareId)
        {
            var merkevare = legemiddelRepository.GetLegemiddelMerkevare(merkevareId)?.LegemiddelMerkevare;
            return GetActiveRefusjonGroupsByGroupIds(GetGroupIds(merkevare).ToList());
        }

        public IList<XElement> GetRefusjonGroupsForPreparation(XElement xmlPreparation)
        {
            return GetActiveRefusjonGroupsByGroupIds(GetGroupIds((Legemiddelblanding)xmlPreparation).ToList());
        }

        public IList<XElement> GetRefusjonGroupsForLegemiddelpakning(string varenummer)
        {
            var pakning = legemiddelRepository.GetLegemiddelpakning(varenummer)?.Legemiddelpakning;
            return GetActiveRefusjonGroupsByGroupIds(GetGroupIds(pakning).ToList());
        }

        public IList<XElement> GetRefusjonGroupsForLegemiddelVirkestoff(string id)
        {
            var virkestoff = legemiddelRepository.GetLegemiddelVirkestoff(id)?.LegemiddelVirkestoff;
            return GetActiveRefusjonGroupsByGroupIds(GetGroupIds(virkestoff).ToList());
        }

        /// <summary>
        /// The active and valid conditions the active group refers to.
        /// </summary>
        public IList<XElement> GetVilkarByRefusjonsgruppeId(string id)
        {
            var vilkarIds = GetActiveGroups(new[] { id }).SelectMany(group => group.RefVilkar).Distinct().ToList();
            return GetVilkars(vilkarIds);
        }

        /// <summary>
        /// Item1: the active rule with this value among the rules of the given groups, or null; Item2: the
        /// conditions of those of its groups that are among the given ones (empty without a rule).
        /// </summary>
        public Tuple<XElement, IList<XElement>> GetRefusjonHjemmelAndVilkarByGroupIdsAndValue(IList<string> reimbursementGroupIds, string reimbursementValue)
        {
            var hjemmel = refusjonRepository.GetRefusjonHjemmelByGroupIdsAndValue(reimbursementGroupIds, new CodedValue { V = reimbursementValue });
            return GetHjemmelAndVilkars(hjemmel, group => reimbursementGroupIds.Contains(group.Id));
        }

        /// <summary>
        /// Item1: the first active rule with this value, or null; Item2: the conditions of all its groups.
        /// </summary>
        public Tuple<XElement, IList<XElement>> GetRefusjonHjemmelAndVilkarByValue(string reimbursementValue)
        {
            var hjemmel = refusjonRepository.GetRefhjemmelByRefhjemmelValue(new CodedValue { V = reimbursementValue });
            return GetHjemmelAndVilkars(hjemmel, group => true);
        }

        private Tuple<XElement, IList<XElement>> GetHjemmelAndVilkars(Refusjonshjemmel hjemmel, Func<Refusjonsgruppe, bool> includeGroup)
        {
            if (hjemmel == null)
            {
                return new Tuple<XElement, IList<XElement>>(null, new List<XElement>());
            }

            var vilkarIds = hjemmel.Refusjonsgruppe.Where(includeGroup).SelectMany(group => group.RefVilkar).Distinct().ToList();
            return new Tuple<XElement, IList<XElement>>(hjemmel.Untyped, GetVilkars(vilkarIds));
        }

        /// <summary>
        /// The provider gives a null entry for an application that names no trade medication (free text); those
        /// are left out, as the callers read the name of each entry.
        /// </summary>
        private IList<XElement> GetRelatedMedications(ILegemiddel medication, Guid? freeTextMedicationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            return helfoApplicationStatusProvider.GetRelatedMedicationsWithValidApplication(medication, freeTextMedicationId, reimbursmentBasis, helfoApplications)
                .Where(merkevare => merkevare != null)
                .Select(merkevare => merkevare.Untyped)
                .ToList();
        }

        /// <summary>
        /// The reimbursement codes of the active paragraph 2 rules (ReimbursementBasis2) in the given groups,
        /// each with the permitted use of its group; a code standing in several groups comes once.
        /// </summary>
        private IList<IRefusjonCode> GetParagraph2Codes(IEnumerable<string> groupIds)
        {
            var ids = groupIds.Distinct().ToList();
            if (!ids.Any())
            {
                return new List<IRefusjonCode>();
            }

            return refusjonRepository.GetActiveRefusjonshjemmelByGroupId(ids)
                .Where(hjemmel => hjemmel.Refusjonshjemmel1 != null && hjemmel.Refusjonshjemmel1.V == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis2.V)
                .SelectMany(hjemmel => hjemmel.Refusjonsgruppe)
                .Where(group => ids.Contains(group.Id))
                .SelectMany(group => group.Refusjonskode.Select(code => new RefusjonCode(group.RefusjonsberettighetBruk, code)))
                .Distinct()
                .Cast<IRefusjonCode>()
                .ToList();
        }

        /// <summary>
        /// A rule carries all its groups, so only those asked for are kept.
        /// </summary>
        private IList<Refusjonsgruppe> GetActiveGroups(IList<string> groupIds)
        {
            if (groupIds == null || !groupIds.Any())
            {
                return new List<Refusjonsgruppe>();
            }

            return refusjonRepository.GetActiveRefusjonsgruppeById(groupIds.Distinct())
                .Where(group => groupIds.Contains(group.Id))
                .Distinct(new LambdaComparer<Refusjonsgruppe>((x, y) => x.Id == y.Id))
                .ToList();
        }

        /// <summary>
        /// Each condition once, by id.
        /// </summary>
        private IList<XElement> GetVilkars(IList<string> vilkarIds)
        {
            if (!vilkarIds.Any())
            {
                return new List<XElement>();
            }

            return vilkarRepository.GetActiveAndValidVilkarById(vilkarIds)
                .Distinct(new LambdaComparer<Vilkar>((x, y) => x.Id == y.Id))
                .Select(vilkar => vilkar.Untyped)
                .ToList();
        }

        private static IEnumerable<string> GetGroupIds(ILegemiddel legemiddel)
        {
            if (legemiddel?.Refusjon == null)
            {
                return Enumerable.Empty<string>();
            }
            return legemiddel.Refusjon.SelectMany(refusjon => refusjon.RefRefusjonsgruppe);
        }

        /// <summary>
        /// The groups of every component medication of the mixture.
        /// </summary>
        private static IEnumerable<string> GetGroupIds(Legemiddelblanding preparation)
        {
            if (preparation?.BestanddelLegemiddel == null)
            {
                return Enumerable.Empty<string>();
            }
            return preparation.BestanddelLegemiddel.SelectMany(bestanddel => GetGroupIds(bestanddel.Legemiddel));
        }
    }
}
