/*
 * Declares the WCF service contracts shared by both ends of the client–server API. Each
 * [ServiceContract] interface becomes one endpoint contract, and each [OperationContract] method
 * becomes one request–reply operation. The interfaces hold no state and have no call order between
 * them. Domain objects, raw XElement fragments, tuples and lists cross the wire through the WCF
 * serializer. Both sides bind to these signatures, so any change to a name, parameter or return
 * type changes the wire contract and must be matched on both ends.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.M30;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using FM.Common.ClientServerApi.Printing;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// No Name or Namespace is set on this ServiceContract, so WCF takes the contract name from the
    /// interface name; renaming the interface changes the contract the two ends must agree on.
    /// </summary>
    [ServiceContract]
    public interface IWcfPatientLoggingService
    {
        [OperationContract]
        IList<MessageLogItem> FetchMessagesForPatient(DateTime fromDate, DateTime toDate, Guid patientId);

        /// <summary>
        /// The reply is the serializable Tuple type, so the three strings arrive only by position
        /// as Item1, Item2 and Item3, and callers must rely on that order.
        /// </summary>
        [OperationContract]
        Tuple<string, string, string> GetMessageAndReply(Guid id);
    }

    [ServiceContract]
    public interface IWcfPatientMergeService
    {
        /// <summary>
        /// Both patients travel as raw XElement, so the serializer passes the XML through as it is.
        /// The isEpjMerged default of false is a C# default filled in at the call site; it is not
        /// part of the message, and generated proxies do not carry it.
        /// </summary>
        [OperationContract]
        PatientMergeResultInfo MergePatients(XElement primary, XElement secondary, string ansvarligLegeHprId, bool isEpjMerged = false);

        /// <summary>
        /// WCF uses parameter names as element names in the request message, so the spelling
        /// isEpjMErged must stay identical on both ends even though it differs from the other merge
        /// operation.
        /// </summary>
        [OperationContract]
        string MergePatientsFromFile(string patientMergeFileContents, bool isEpjMErged = false);
    }

    [ServiceContract]
    public interface IWcfPreparationService
    {
        [OperationContract]
        Guid SavePreparation(Preparation data);

        [OperationContract]
        Preparation LoadPreparation(Guid id);

        /// <summary>
        /// None of these operations sets IsOneWay, so void operations are still request–reply: the
        /// caller blocks until the empty reply arrives, and a server exception surfaces as a fault.
        /// </summary>
        [OperationContract]
        void DeletePreparation(Guid preparationId);

        [OperationContract]
        void UnDeletePreparation(Guid preparationId);

        [OperationContract]
        void SetPreparationActive(Guid preparationId, bool active);

        [OperationContract]
        Preparation CopyPreparation(Guid id);

        [OperationContract]
        IList<Preparation> GetPreparations(PreparationSearchCriteria criteria);

        /// <summary>
        /// Both arguments are Guid, so swapping source and target still compiles; the source node
        /// comes first and the target second here and in MovePreparations.
        /// </summary>
        [OperationContract]
        void CopyPreparations(Guid fromOrgNodeId, Guid toOrgNodeId);

        [OperationContract]
        void MovePreparations(Guid fromOrgNodeId, Guid toOrgNodeId);

        [OperationContract]
        void DeleteAllPreparations(Guid organizationId);
    }

    [ServiceContract]
    public interface IWcfPrescriptionAuditTrailService
    {
        /// <summary>
        /// List and IList results both serialize as a plain collection, so the concrete collection
        /// type a client sees depends on its proxy settings, not on this declaration.
        /// </summary>
        [OperationContract]
        List<PrescriptionAuditInfoSearchResult> LoadEvents(PrescriptionAuditInfoSearchFilterInfo filter);

        [OperationContract]
        PrescriptionAuditInfo LoadAuditEventDetail(Guid auditEventId);

        [OperationContract]
        XElement LoadAuditHendelseDocument(Guid auditEventId);
    }

    [ServiceContract]
    public interface IWcfPrescriptionProtocolService
    {
        /// <summary>
        /// The short names Get, Save, Delete and Search are each unique within this contract. WCF
        /// rejects two operations with the same name in one contract, so adding an overload would
        /// need an explicit Name on its OperationContract.
        /// </summary>
        [OperationContract]
        IList<PrescriptionProtocol> Get(BaseTemplateSearchCriteria criteria);

        /// <summary>
        /// The nullable Guid lets the reply carry no id at all, which arrives as a nil element
        /// instead of a value.
        /// </summary>
        [OperationContract]
        Guid? Save(PrescriptionProtocol prescriptionProtocol);

        [OperationContract]
        void Delete(Guid protocolId);

        [OperationContract]
        IList<VibItemInfoBase> GetAvailableLibTemplates(BaseTemplateSearchCriteria criteria);

        [OperationContract]
        IList<PrescriptionProtocol> GetProtocolsByTemplateId(Guid templateId);

        [OperationContract]
        void UpdateTemplateLists(IList<PrescriptionProtocol> prescriptionProtocols);

        /// <summary>
        /// Here orgId may be null but patientId may not, so every caller must supply a patient
        /// Guid; currentMedications is sent in full with each search request.
        /// </summary>
        [OperationContract]
        IList<PrescriptionProtocol> Search(string searchString, bool isExtendedSearch, Guid? orgId, Guid patientId, IList<LibItemInfo> currentMedications);

        [OperationContract]
        int GetProtocolCountByTemplateId(Guid templateId);

        [OperationContract]
        int GetProtocolRefCountByTemplateByOrganizationId(Guid organizationId);
    }

    [ServiceContract]
	public interface IWcfPrescriptionTemplateService
	{
	    /// <summary>
	    /// preserveProtocols defaults to true only for callers compiled against this interface; a
	    /// proxy without the default must pass the flag explicitly.
	    /// </summary>
	    [OperationContract]
	    void DeleteTemplates(Guid id, bool preserveProtocols = true);

	    [OperationContract]
	    void MoveTemplates(Guid from, Guid to);

	    [OperationContract]
	    void CopyTemplates(Guid from, Guid to);

	    /// <summary>
	    /// The nullable Guid result lets the reply omit an id; the criteria object travels with the
	    /// copy request.
	    /// </summary>
	    [OperationContract]
	    Guid? CopyTemplate(Guid templateId, string newName, BaseTemplateSearchCriteria criteria);

	    [OperationContract]
	    VibItemInfoBase GetVibItemByTemplateId(Guid? id);
	}

	[ServiceContract]
    public interface IWcfPrintService
    {
        /// <summary>
        /// The four trailing arguments are sent with every queue request, including
        /// FaxReseptHeaderInfo as a whole serialized object.
        /// </summary>
        [OperationContract]
        ReseptPrintQueue GetReseptPrintQueue(string clientComputerName, Guid patientId, Guid doctorUserId, FaxReseptHeaderInfo faxReseptHeaderInfo, string wardName);

        [OperationContract]
        void ConfirmReseptPrinted(IList<VibItem> vibItems);

        [OperationContract]
        MedicationCard GetVibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate);

        [OperationContract]
        MedicationCard GetLibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate);

        /// <summary>
        /// ReportType is an enum, and the data contract serializer rejects enum values it does not
        /// know. Adding a member to ReportType therefore breaks older peers that receive it.
        /// </summary>
        [OperationContract]
        IList<LibOnKurve> GetLibReportOnKurveForm(Guid patientId, string wardName, DateTime? admissionTime, bool emptyPrint, ReportType? kurveToPrint, Guid? institutionId);

        [OperationContract]
        PloLibForm GetLibOnPloForm(Guid patientId, string wardName, string organizationName, string districtOrganizationName, string sone, string delsone);

        [OperationContract]
        DosettForm GetDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName);

        [OperationContract]
        MiniDosettForm GetMiniDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName);

        [OperationContract]
        MedicationCard GetPrescriptionCopyReportForPrescriptionsSentToday(Guid patientId, Guid? doctorUserId, string wardName);

        [OperationContract]
        VibStatus GetVibStatusReportAtPointInTime(Guid patientId, Guid? doctorUserId, DateTime? startDate, DateTime endDate, string wardName);

        [OperationContract]
        IList<PrinterConfigurationItem> LoadPrinterConfiguration(string clientComputerName);

        [OperationContract]
		void SavePrinterConfiguration(string computerName, IList<PrinterConfigurationItem> printerConfigurationItems);

        [OperationContract]
        InteractionReport GetInteractionReport(Guid patientId, IList<InteractionMedication> medications);

		/// <summary>
		/// char is a serializer primitive, so one character travels as printoutType.
		/// </summary>
		[OperationContract]
		void LogPrintout(char printoutType, Guid userId, Guid patientId, string printedData);

		[OperationContract]
		string GetPrintoutLogData(Guid printoutLogId);

        /// <summary>
        /// documentId defaults to null only at compile time for direct callers; the value is always
        /// present in the message.
        /// </summary>
        [OperationContract]
        M25MedicationCard GetMultidoseLibReport(Guid patientId, Guid doctorUserId, string wardName, Guid? documentId = null);

        /// <summary>
        /// Six of these parameters are strings in a row. Swapping institutionName, institutionCity,
        /// sone, delsone or distrikt compiles silently, so argument order must match this
        /// declaration exactly.
        /// </summary>
        [OperationContract]
        UnsignedAkEntryForm GetUnsignedAkEntries(Guid doctorUserId, string institutionName, string institutionCity, string sone, string delsone, string distrikt,
                                                         DateTime? controlDateStart, DateTime? controlDateEnd, List<Guid> patientIds);

        /// <summary>
        /// Nine positional parameters, most of them nullable; the final three strings have the same
        /// silent-swap risk as in GetUnsignedAkEntries.
        /// </summary>
        [OperationContract]
        AkJournalPrintoutData GetAkJournalPrintoutData(Guid? historyGroupId, DateTime? startDate, DateTime? endDate, Guid? responsibleDoctorId, bool currentOnly, Guid? patientId, string sone, string delsone, string distrikt);
    }

    [ServiceContract]
    public interface IWcfProcessSamstemming
    {
        /// <summary>
        /// m95SessionId is nullable while m911MsgId is a string that may also be null;
        /// referenceNumbers is sent as a whole list.
        /// </summary>
        [OperationContract]
        LookupResponse Process(string m911MsgId, Guid? m95SessionId, Guid patientId, bool isRegisteringAsLibResponsible, bool isAutomaticLookup, IList<string> referenceNumbers);

        [OperationContract]
        LookupResponse ProcessFromExternalPrescriptions(Guid patientId, bool isAutomaticLookup, bool isRegisteringAsLibResponsible);

        [OperationContract]
        LookupResponse ProcessCaveSamstemming(Guid patientId, bool isRegisteringAsLibResponsible, string mdHerId, string mdHprId);

        /// <summary>
        /// The argument is declared as List but the result as IList, which makes no difference on
        /// the wire, since both serialize as collections.
        /// </summary>
        [OperationContract]
        IList<SamstemmingLibPair> RefreshCaveItemsForPairs(List<SamstemmingLibPair> libItems, Guid id);
    }

    [ServiceContract]
    public interface IWcfProductTreeService
    {
        [OperationContract]
        IList<ProductTreeNode> GetNutritionSupportRootNodes(Guid? patientId);

        [OperationContract]
        IList<ProductTreeNode> GetMedicalDisposableRootNodes(Guid? patientId);

        /// <summary>
        /// Node ids in this contract are int, unlike the Guid ids in most other contracts here, so
        /// they cannot be mixed with them.
        /// </summary>
        [OperationContract]
        IList<ProductTreeNode> GetChildrenOfNode(Guid? patientId, int nodeId);

        [OperationContract]
        IList<XElement> GetVilkarForNode(int nodeId);

        [OperationContract]
        IList<XElement> GetOppfVilkarForNode(int nodeId);

        [OperationContract]
        IList<XElement> GetOppfVilkarForProductGroupCode(string productGroupCode);

        [OperationContract]
        IList<SlvWarning> GetVarselSlvForNode(int nodeId);

        [OperationContract]
        string GetSelectedItemTextForNode(int nodeId);

        [OperationContract]
        HandelsvareInfo GetHandelsvareInformation(int nodeId);

        [OperationContract]
        HandelsvareInfo GetHandelsvareInformationForNearestPrescribableNode(int nodeId);

        [OperationContract]
        HandelsvareInfo GetHandelsvareInformationByProductGroupCode(string productGroupCode, string productId);

        /// <summary>
        /// groupCode defaults to null for direct callers compiled against this interface.
        /// </summary>
        [OperationContract]
        string GetProductGroupCodeForProduct(string productCode, string groupCode = null);

        [OperationContract]
        HandelsvareInfo GetHandelsvareInfoForProduct(string productCode);

        [OperationContract]
        bool IsHandelsvarePrescribableToPatient(Guid patientId, CodedValue prodGruppe, string handelsvareId);
    }

    [ServiceContract]
    public interface IWcfRateService
    {
        [OperationContract]
        void RegisterRate(Guid patientId, IList<RateInfo> rates);

        [OperationContract]
        IList<RateInfo> GetRatesForPatientAndDay(Guid patientId, DateTime day);

        [OperationContract]
        void Remove(Guid id);
    }

    [ServiceContract]
    public interface IWcfRefusjonService
    {
        /// <summary>
        /// The dictionary serializes as a list of key–value pairs. Because the values hold the
        /// interface IRefusjonCode, every concrete type sent in its place must be known to the
        /// serializer, or the reply fails to serialize.
        /// </summary>
        [OperationContract]
        Dictionary<string, IList<IRefusjonCode>> GetRefusjonCodesPairedWithMerkevares(IList<string> legemiddelMerkevareIds);

        [OperationContract]
        IList<IRefusjonCode> GetRefusjonCodesForMerkevareIds(IList<string> legemiddelMerkevareIds);

        [OperationContract]
        IList<IRefusjonCode> GetRefusjonCodes(IList<XElement> legemiddelMerkevares);

        /// <summary>
        /// The result type is fully qualified to the V2013_10_08 namespace, so it binds to that
        /// exact Refusjonskode type.
        /// </summary>
        [OperationContract]
        List<FM.Common.DataModel.M30.V2013_10_08.Refusjonskode> GetRefusjonCodesForPrescription(VibItem vibItem);

        [OperationContract]
        Tuple<IList<IRefusjonCode>, IList<XElement>> GetRefusjonCodesAndVilkars(XElement prescribableObject);

        /// <summary>
        /// translations defaults to null for direct callers; the same optional-parameter rule holds
        /// for every GetHelfoStatus operation below.
        /// </summary>
        [OperationContract]
        IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelMerkevare(string legemiddelMerkevareId, string atcCode, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications,
            IList<string> translations = null);

        [OperationContract]
        IList<HelfoApplicationProxy> GetHelfoStatusForFreetextMedication(Guid freeTextMedicationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications,
            IList<string> translations = null);

        [OperationContract]
        IList<HelfoApplicationProxy> GetHelfoStatusForPreparation(Guid preparationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications,
            IList<string> translations = null);

        [OperationContract]
        IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelVirkestoff(string legemiddelVirkestoffId, string atcCode, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications,
            IList<string> translations = null);

        [OperationContract]
        IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelpakning(string varenummer, string atcCode, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null);

        [OperationContract]
        IList<HelfoApplicationProxy> GetHelfoStatusForLegemiddelpakningFromLegemidel(XElement medication, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null);

        [OperationContract]
        IList<XElement> GetRelatedMedicationsWithValidApplicationForLegemiddelMerkevare(string legemiddelMerkevareId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications);

        [OperationContract]
        IList<XElement> GetRelatedMedicationsWithValidApplicationForFreetextMedication(Guid freeTextMedicationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications);

        [OperationContract]
        IList<XElement> GetRelatedMedicationsWithValidApplicationForLegemiddelVirkestoff(string legemiddelVirkestoffId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications);

        [OperationContract]
        IList<XElement> GetRelatedMedicationsWithValidApplicationForLegemiddelpakning(string varenummer, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications);

        [OperationContract]
        IList<XElement> GetActiveRefusjonGroupsByGroupIds(IList<string> refusionGroupIds);

        [OperationContract]
        IList<XElement> GetRefusjonGroupsForLegemiddelMerkevare(string merkevareId);

        [OperationContract]
        IList<XElement> GetRefusjonGroupsForPreparation(XElement xmlPreparation);

        [OperationContract]
        IList<XElement> GetRefusjonGroupsForLegemiddelpakning(string varenummer);

        [OperationContract]
        IList<XElement> GetRefusjonGroupsForLegemiddelVirkestoff(string id);

        [OperationContract]
        IList<XElement> GetVilkarByRefusjonsgruppeId(string id);

        /// <summary>
        /// The tuple pairs a single XElement with a list, and they arrive by position as Item1 and
        /// Item2.
        /// </summary>
        [OperationContract]
        Tuple<XElement, IList<XElement>> GetRefusjonHjemmelAndVilkarByGroupIdsAndValue(IList<string> reimbursementGroupIds, string reimbursementValue);

        [OperationContract]
        Tuple<XElement, IList<XElement>> GetRefusjonHjemmelAndVilkarByValue(string reimbursementValue);
    }

    [ServiceContract]
    public interface IWcfRequestService
    {
        /// <summary>
        /// The reply is typed as object, so whatever runtime type the server returns must be a
        /// known type to the serializer, or the call fails when the reply is written.
        /// </summary>
        [OperationContract]
        object Invoke(Request request);
    }

    [ServiceContract]
    public interface IWcfShipmentLocationService
    {
        [OperationContract]
        IList<ShipmentLocation> GetAll();

        [OperationContract]
        void Delete(Guid id);

        /// <summary>
        /// The Guid result is sent back to the caller on every update.
        /// </summary>
        [OperationContract]
        Guid Update(ShipmentLocation shipmentLocation);
    }

    [ServiceContract]
    public interface IWcfSlvWarningService
    {
        [OperationContract]
        IList<XElement> GetVarselSlvForVibItem(VibItem vibItem);

        [OperationContract]
        IList<XElement> GetVarselSlvByLegemiddelMerkevareId(string id);

        [OperationContract]
        IList<XElement> GetVarselSlvByLegemiddelVirkestoffId(string id);

        [OperationContract]
        IList<XElement> GetVarselSlvByLegemiddelPakning(string id);

        /// <summary>
        /// Unlike its neighbours, this operation returns typed SlvWarning objects instead of raw
        /// XElement fragments.
        /// </summary>
        [OperationContract]
        IList<SlvWarning> GetSlvWarningsForHandelsvare(string vareNr);

        [OperationContract]
        IList<XElement> GetVarselSlvByRefusjonsGruppe(string id);

        [OperationContract]
        IList<XElement> GetVarselSlvByHandelsvareAndRefusjonsGruppe(string varenummer, string refusjonsGruppeNr);

        [OperationContract]
        IList<XElement> GetVarselSlvByLegemiddelBlanding(Guid preparationId);

        /// <summary>
        /// The whole LibItemInfo list is sent in one request, and the reply is a list of string
        /// ids.
        /// </summary>
        [OperationContract]
        IList<string> GetPrescriptionIdsThatHaveSlvWarnings(IList<LibItemInfo> libItems);
    }

    [ServiceContract]
    public interface IWcfUsageLogService
    {
        /// <summary>
        /// patientId is nullable, so usage can be logged without a patient.
        /// </summary>
        [OperationContract]
        void LogUsage(Guid? patientId, UsageLogOperation operation);
    }
}
