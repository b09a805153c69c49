/*
 * Passes refusjon and Helfo queries from the client to the server's refusjon service. Every method
 * wraps one call to the same-named operation in a lambda over IWcfRefusjonService and returns what
 * the base Execute gives back. Identifiers go over as strings (merkevare, virkestoff, varenummer)
 * or as Guids (free-text medication, preparation). Products, groups and vilkår travel as XElement;
 * only a few answers come back typed, as IRefusjonCode, Refusjonskode or HelfoApplicationProxy.
 */
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.M30;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using System;
using VALMEBEX.Common.DataModel;
using FM.Common.ClientServerApi;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Client proxy for IWcfRefusjonService: each member forwards one call unchanged to the application server
    /// through the base class Execute.
    /// </summary>
    public class WcfRefusjonServiceProxy : WcfServiceProxy<IWcfRefusjonService>, IWcfRefusjonService
    {
        /// <summary>
        /// Only forwards the locator to the base constructor; the proxy keeps no fields of its own.
        /// </summary>
        public WcfRefusjonServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// Returns the codes grouped under string keys, while the next method returns one flat list
        /// for the same ids.
        /// </summary>
        public Dictionary<string, IList<IRefusjonCode>> GetRefusjonCodesPairedWithMerkevares(IList<string> legemiddelMerkevareIds)
        {
            return Execute(x => x.GetRefusjonCodesPairedWithMerkevares(legemiddelMerkevareIds));
        }

        public IList<IRefusjonCode> GetRefusjonCodesForMerkevareIds(IList<string> legemiddelMerkevareIds)
        {
            return Execute(x => x.GetRefusjonCodesForMerkevareIds(legemiddelMerkevareIds));
        }

        /// <summary>
        /// Takes the merkevares as untyped XML elements; RefusjonService.GetRefusjonCodes builds
        /// such a list from each LegemiddelMerkevare's Untyped.
        /// </summary>
        public IList<IRefusjonCode> GetRefusjonCodes(IList<XElement> legemiddelMerkevares)
        {
            return Execute(x => x.GetRefusjonCodes(legemiddelMerkevares));
        }

        /// <summary>
        /// Takes a whole VibItem rather than an id, and returns a concrete List of Refusjonskode
        /// instead of IRefusjonCode.
        /// </summary>
        public List<FM.Common.DataModel.M30.V2013_10_08.Refusjonskode> GetRefusjonCodesForPrescription(VibItem vibItem)
        {
            return Execute(x => x.GetRefusjonCodesForPrescription(vibItem));
        }

        /// <summary>
        /// Item2 carries the vilkår as XML; RefusjonService turns a null Item2 into an empty list
        /// and casts the rest to Vilkar.
        /// </summary>
        public Tuple<IList<IRefusjonCode>, IList<XElement>> GetRefusjonCodesAndVilkars(XElement prescribableObject)
        {
            return Execute(x => x.GetRefusjonCodesAndVilkars(prescribableObject));
        }

        /// <summary>
        /// The default translations = null applies only to calls made through this class's type,
        /// and through the interface the interface's own default is used instead. When called
        /// through this class without translations, null is forwarded to the server.
        /// </summary>
        public IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelMerkevare(string legemiddelMerkevareId, string atcCode, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
        {
            return Execute(x => x.GetHelfoStatusForLegemiddelMerkevare(legemiddelMerkevareId, atcCode, reimbursmentBasis, helfoApplications, translations));
        }

        /// <summary>
        /// Same shape as the merkevare lookup, but keyed by the free-text medication's Guid and
        /// with no ATC code.
        /// </summary>
        public IList<HelfoApplicationProxy> GetHelfoStatusForFreetextMedication(Guid freeTextMedicationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
        {
            return Execute(x => x.GetHelfoStatusForFreetextMedication(freeTextMedicationId, reimbursmentBasis, helfoApplications, translations));
        }

        /// <summary>
        /// Keyed by the preparation Guid, also without an ATC code.
        /// </summary>
        public IList<HelfoApplicationProxy> GetHelfoStatusForPreparation(Guid preparationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
        {
            return Execute(x => x.GetHelfoStatusForPreparation(preparationId, reimbursmentBasis, helfoApplications, translations));
        }

        public IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelVirkestoff(string legemiddelVirkestoffId, string atcCode, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
        {
            return Execute(x => x.GetHelfoStatusForLegemiddelVirkestoff(legemiddelVirkestoffId, atcCode, reimbursmentBasis, helfoApplications, translations));
        }

        public IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelpakning(string varenummer, string atcCode, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
        {
            return Execute(x => x.GetHelfoStatusForLegemiddelpakning(varenummer, atcCode, reimbursmentBasis, helfoApplications, translations));
        }

        /// <summary>
        /// Sends the medication whole as XML instead of an id, with no ATC code argument.
        /// </summary>
        public IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelpakningFromLegemidel(XElement medication, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
        {
            return Execute(x => x.GetHelfoStatusForLegemiddelpakningFromLegemidel(medication, reimbursmentBasis, helfoApplications, translations));
        }

        /// <summary>
        /// The related-medication lookups take the same basis and applications as the Helfo status
        /// calls, but no translations, and they return XML elements.
        /// </summary>
        public IList<XElement> GetRelatedMedicationsWithValidApplicationForLegemiddelMerkevare(string legemiddelMerkevareId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            return Execute(x => x.GetRelatedMedicationsWithValidApplicationForLegemiddelMerkevare(legemiddelMerkevareId, reimbursmentBasis, helfoApplications));
        }

        public IList<XElement> GetRelatedMedicationsWithValidApplicationForFreetextMedication(Guid freeTextMedicationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            return Execute(x => x.GetRelatedMedicationsWithValidApplicationForFreetextMedication(freeTextMedicationId, reimbursmentBasis, helfoApplications));
        }

        public IList<XElement> GetRelatedMedicationsWithValidApplicationForLegemiddelVirkestoff(string legemiddelVirkestoffId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            return Execute(x => x.GetRelatedMedicationsWithValidApplicationForLegemiddelVirkestoff(legemiddelVirkestoffId, reimbursmentBasis, helfoApplications));
        }

        public IList<XElement> GetRelatedMedicationsWithValidApplicationForLegemiddelpakning(string varenummer, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
        {
            return Execute(x => x.GetRelatedMedicationsWithValidApplicationForLegemiddelpakning(varenummer, reimbursmentBasis, helfoApplications));
        }

        public IList<XElement> GetActiveRefusjonGroupsByGroupIds(IList<string> refusionGroupIds)
        {
            return Execute(x => x.GetActiveRefusjonGroupsByGroupIds(refusionGroupIds));
        }

        public IList<XElement> GetRefusjonGroupsForLegemiddelMerkevare(string merkevareId)
        {
            return Execute(x => x.GetRefusjonGroupsForLegemiddelMerkevare(merkevareId));
        }

        /// <summary>
        /// The preparation is sent as XML, while the other group lookups send only an id or
        /// varenummer.
        /// </summary>
        public IList<XElement> GetRefusjonGroupsForPreparation(XElement xmlPreparation)
        {
            return Execute(x => x.GetRefusjonGroupsForPreparation(xmlPreparation));
        }

        public IList<XElement> GetRefusjonGroupsForLegemiddelpakning(string varenummer)
        {
            return Execute(x => x.GetRefusjonGroupsForLegemiddelpakning(varenummer));
        }

        public IList<XElement> GetRefusjonGroupsForLegemiddelVirkestoff(string id)
        {
            return Execute(x => x.GetRefusjonGroupsForLegemiddelVirkestoff(id));
        }

        /// <summary>
        /// RefusjonService.GetVilkarByRefusjonsgruppeId casts each element returned here to Vilkar.
        /// </summary>
        public IList<XElement> GetVilkarByRefusjonsgruppeId(string id)
        {
            return Execute(x => x.GetVilkarByRefusjonsgruppeId(id));
        }

        /// <summary>
        /// Item1 is a single hjemmel element and Item2 its vilkår. This overload narrows the lookup
        /// by group ids, while the next one looks up by the refusjon value alone.
        /// </summary>
        public Tuple<XElement, IList<XElement>> GetRefusjonHjemmelAndVilkarByGroupIdsAndValue(IList<string> reimbursementGroupIds, string reimbursementValue)
        {
            return Execute(x => x.GetRefusjonHjemmelAndVilkarByGroupIdsAndValue(reimbursementGroupIds, reimbursementValue));
        }

        public Tuple<XElement, IList<XElement>> GetRefusjonHjemmelAndVilkarByValue(string reimbursementValue)
        {
            return Execute(x => x.GetRefusjonHjemmelAndVilkarByValue(reimbursementValue));
        }
    }
}
