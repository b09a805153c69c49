using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
	/// <summary>
	/// Because the class implements the interface it wraps, adding an operation to
	/// IWcfMedicationService needs a matching forwarding method here, or this class stops
	/// compiling.
	/// </summary>
	public class WcfMedicationServiceProxy : WcfServiceProxy<IWcfMedicationService>, IWcfMedicationService
	{
		/// <summary>
		/// The locator goes straight to WcfServiceProxy, and this class holds no fields of its own.
		/// </summary>
		public WcfMedicationServiceProxy(IServiceLocator serviceLocator)
			: base(serviceLocator)
		{
		}

		public XElement GetOppfLegemiddelPakningByPakningId(string pakningId)
		{
			// The lambda captures pakningId, and Execute runs it against the contract instance it
			// supplies; every method below repeats this pattern.
			return Execute(x => x.GetOppfLegemiddelPakningByPakningId(pakningId));
		}

		public XElement GetOppfLegemiddelMerkevareByMerkevareId(string merkevareId)
		{
			return Execute(x => x.GetOppfLegemiddelMerkevareByMerkevareId(merkevareId));
		}

		public XElement GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(string virkestoffId)
		{
			return Execute(x => x.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(virkestoffId));
		}

		public IList<XElement> GetOppfLegemiddelMerkevareByMerkevareIds(IList<string> merkevareIds)
		{
			// The whole id list is sent in one call, not one call per id, and the proxy does no
			// checking for null, empty or duplicate ids.
			return Execute(x => x.GetOppfLegemiddelMerkevareByMerkevareIds(merkevareIds));
		}

		public IDictionary<XElement, IList<XElement>> GetOppfLegemiddelMerkevareAndOppfVirkestoffsByMerkevareIds(IList<string> merkevareIds)
		{
			return Execute(x => x.GetOppfLegemiddelMerkevareAndOppfVirkestoffsByMerkevareIds(merkevareIds));
		}

		/// <summary>
		/// C# takes optional values from the static type at compile time, so this default of false
		/// applies only when the caller holds a WcfMedicationServiceProxy reference; through
		/// IWcfMedicationService, the interface's own default is used.
		/// </summary>
		public IList<XElement> GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(string pakningVarenummer, bool includeInactiveItems = false)
		{
			return Execute(x => x.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(pakningVarenummer, includeInactiveItems));
		}

		public IList<XElement> GetOppfLegemiddelMerkevareByLegemiddelMerkevare(string merkevareId, bool includeInactiveItems = false)
		{
			return Execute(x => x.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(merkevareId, includeInactiveItems));
		}

		public IList<XElement> GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(string virkestoffId, bool includeInactiveItems = false)
		{
			return Execute(x => x.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(virkestoffId, includeInactiveItems));
		}

		public IList<XElement> GetOppfVirkestoffsByLegemiddelMerkevareIds(IList<string> merkevareIds)
		{
			return Execute(x => x.GetOppfVirkestoffsByLegemiddelMerkevareIds(merkevareIds));
		}

		public IList<XElement> GetOppfVirkestoffsByLegemiddelpakningIds(IList<string> pakningIds)
		{
			return Execute(x => x.GetOppfVirkestoffsByLegemiddelpakningIds(pakningIds));
		}

		public IList<XElement> GetOppfVirkestoffsByLegemiddelVirkestoffIds(IList<string> virkestoffIds)
		{
			return Execute(x => x.GetOppfVirkestoffsByLegemiddelVirkestoffIds(virkestoffIds));
		}

		public IList<XElement> GetOppfVirkestoffsByFreeTextMedicationId(Guid freeTextMedicationId)
		{
			return Execute(x => x.GetOppfVirkestoffsByFreeTextMedicationId(freeTextMedicationId));
		}

		public IList<XElement> GetOppfVirkestoffsByPreparationId(Guid preparationId)
		{
			return Execute(x => x.GetOppfVirkestoffsByPreparationId(preparationId));
		}

		public Tuple<string, IList<XElement>> GetLegemiddelVirkestoffInfo(string legemiddelVirkestoffId)
		{
			return Execute(x => x.GetLegemiddelVirkestoffInfo(legemiddelVirkestoffId));
		}

		public IList<XElement> GetOppfVirkestoffsByVirkestoffIds(IList<string> virkestoffIds)
		{
			return Execute(x => x.GetOppfVirkestoffsByVirkestoffIds(virkestoffIds));
		}

		public TimeSpan GetDefaultValidDurationForPrescription(XElement prescribableObject, CsGenderEnum patientGender)
		{
			return Execute(x => x.GetDefaultValidDurationForPrescription(prescribableObject, patientGender));
		}

		public IList<KortdoseAndDoseUnit> GetKortdosesForMedicationId(string id)
		{
			return Execute(x => x.GetKortdosesForMedicationId(id));
		}

		/// <summary>
		/// The pair of id lists comes back exactly as the service builds it; nothing here splits,
		/// sorts or reorders the ids.
		/// </summary>
		public Tuple<IList<string>, IList<string>> DoLegemiddelMerkevareIdsExist(IList<string> legemiddelMerkevareIds)
		{
			return Execute(x => x.DoLegemiddelMerkevareIdsExist(legemiddelMerkevareIds));
		}

		public FreeTextMedication GetFreeTextMedication(Guid freeTextMedId)
		{
			return Execute(x => x.GetFreeTextMedication(freeTextMedId));
		}

		public IList<XElement> GetOtherPackagesForSameMerkevare(string varenr)
		{
			return Execute(x => x.GetOtherPackagesForSameMerkevare(varenr));
		}

		public Uri GetSpcLinkForLegemiddelMerkevareId(string legmiddelMerkevareId)
		{
			return Execute(x => x.GetSpcLinkForLegemiddelMerkevareId(legmiddelMerkevareId));
		}

		public Uri GetSpcLinkForLegemiddelPakningId(string legmiddelPakningId)
		{
			return Execute(x => x.GetSpcLinkForLegemiddelPakningId(legmiddelPakningId));
		}

		public Uri GetSpcLinkForLegemiddelVirkestoffId(string legmiddelVirkestoffId)
		{
			return Execute(x => x.GetSpcLinkForLegemiddelVirkestoffId(legmiddelVirkestoffId));
		}

		public IList<XElement> GetLegemiddelMerkevaresForPrescribableObject(XElement prescribableObject)
		{
			return Execute(x => x.GetLegemiddelMerkevaresForPrescribableObject(prescribableObject));
		}

		public IList<string> GetLegemiddelBruksomrade(XElement legemiddel)
		{
			return Execute(x => x.GetLegemiddelBruksomrade(legemiddel));
		}

		public IList<CodedValue> GetLegemiddelForholdsRegelVedInntak(XElement legemiddel)
		{
			return Execute(x => x.GetLegemiddelForholdsRegelVedInntak(legemiddel));
		}

		/// <summary>
		/// The three nullable arguments are passed on even when they are null, and no choice
		/// between them is made here.
		/// </summary>
		public S15InitializationData LoadDataForInitializingS15(XElement prescribableObject, Guid? freetextMedicationId, Guid? preparationId, CsGenderEnum? patientGender)
		{
			return Execute(x => x.LoadDataForInitializingS15(prescribableObject, freetextMedicationId, preparationId, patientGender));
		}

		/// <summary>
		/// Unlike most methods here, this one returns a typed model class from the M30.V2013_10_08
		/// namespace instead of XElement, so any change to that type also changes this signature.
		/// </summary>
		public IList<FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning> GetOppfLegemiddelpakningForMerkevareId(string merkevareId)
		{
			return Execute(x => x.GetOppfLegemiddelpakningForMerkevareId(merkevareId));
		}
		public IList<XElement> GetVirkestoffMedStyrkeForLegemiddelpakning(string varenummer)
		{
			return Execute(x => x.GetVirkestoffMedStyrkeForLegemiddelpakning(varenummer));
		}

		public IList<XElement> GetVirkestoffMedStyrkeForLegemiddelMerkevare(string id)
		{
			return Execute(x => x.GetVirkestoffMedStyrkeForLegemiddelMerkevare(id));
		}

		public IList<XElement> GetVirkestoffMedStyrkeForLegemiddelVirkestoff(string id)
		{
			return Execute(x => x.GetVirkestoffMedStyrkeForLegemiddelVirkestoff(id));
		}

		public IList<XElement> GetOppfVirkestoffsByLegemiddelpakningId(string pakningId)
		{
			return Execute(x => x.GetOppfVirkestoffsByLegemiddelpakningId(pakningId));
		}

		public IList<XElement> GetOppfVirkestoffsByLegemiddelMerkevareId(string merkevareId)
		{
			return Execute(x => x.GetOppfVirkestoffsByLegemiddelMerkevareId(merkevareId));
		}

		public IList<XElement> GetOppfVirkestoffsByLegemiddelVirkestoffId(string virkestoffId)
		{
			return Execute(x => x.GetOppfVirkestoffsByLegemiddelVirkestoffId(virkestoffId));
		}
		
		public IList<KortdoseAndDoseUnit> GetKortdosesForFreetextMedicationId(Guid id)
		{
			return Execute(x => x.GetKortdosesForFreetextMedicationId(id));
		}
		public IList<KortdoseAndDoseUnit> GetKortdosesForPreparationId(Guid id)
		{
			return Execute(x => x.GetKortdosesForPreparationId(id));		}

		public KortdoseAndDoseUnit GetKortdose(string kortdoseValue, CodedValue doseUnit)
		{
			return Execute(x => x.GetKortdose(kortdoseValue, doseUnit));
		}

		/// <summary>
		/// The parameter is a concrete List&lt;string&gt;, not IList, because an implementing
		/// method must match the contract's signature exactly.
		/// </summary>
		public IList<KortdoseAndDoseUnit> GetKortdoseList(List<string> kortdoseValues, CodedValue doseUnit)
		{
			return Execute(x => x.GetKortdoseList(kortdoseValues, doseUnit));
		}
		public CodedValue GetDosingUnit(XElement prescribableItem)
		{
			return Execute(x => x.GetDosingUnit(prescribableItem));
		}
	}
}
