/*
 * Defines the WCF service contracts that clients call for server operations, with the shared
 * interfaces and data contract types those operations pass. Each IWcf interface lists signatures
 * only, so the defaults and unnamed tuples in them decide how callers build arguments and read
 * results. The nested Admin namespace adds connection-test results: TestConnectionResultBase holds
 * the overall outcome, and each subclass adds a service-specific code and message. DraftStates is
 * a plain enum, while ConsentValue is a data contract enum whose members are sent by name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel;
using System.ServiceModel;
using System.Data.Linq;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.ClientServerApi.Admin;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    [ServiceContract]
    public interface IWcfAddressRegisterService
    {
        /// <summary>
        /// The C# compiler fills in default argument values at the call site, so defaults such as
        /// includeInActive = false take effect only for code that calls through this interface
        /// type.
        /// </summary>
        [OperationContract]
        ArServiceSearchResult SearchForPerson(
            string searchString,
            int pageSize, int page,
            List<string> localRoles,
            CodedString profession = null,
            CodedString speciality = null,
            bool includeInActive = false);

        [OperationContract]
        ArServiceSearchResult SearchForRetailer(
            string searchString,
            int pageSize, int page,
            bool excludeBandagist,
            bool includeInActive = false);

        /// <summary>
        /// Unlike the other searches in this contract, this one has no paging arguments and returns
        /// a plain list.
        /// </summary>
        [OperationContract]
        IList<IArItemAr> SearchForDeliveryAgent(string searchString, bool excludeBandagist);

        [OperationContract]
        ArServiceSearchResult SearchForOrganization(
            string searchString,
            int pageSize, int page,
            IList<CodedString> organizationTypes = null,
            bool includeInActive = false);

        [OperationContract]
        ArServiceSearchResult SearchForService(
            string searchString,
            int pageSize, int page,
            CodedValue serviceType,
            CodedString municipalCode,
            bool includeInactive = false);

        /// <summary>
        /// GetDetail takes herId as an int, while GetDeliveryAgentDetail and IsPharmacy take it as
        /// a string, so callers convert between the two forms.
        /// </summary>
        [OperationContract]
        IArItemAr GetDetail(int herId);

        [OperationContract]
        IDeliveryAgentAr GetDeliveryAgentDetail(string herId);

        [OperationContract]
        IList<IDeliveryAgent> GetDeliveryAgentsForPatient(Guid patientId, bool excludeBandagists);

        [OperationContract]
        IList<IArItemLocal> ValidateLocalItems(List<IArItemLocal> localItems);

        [OperationContract]
        Guid PushToLocalStorage(IArItem arItem, ArItemUseCase useCase);

        [OperationContract]
        IList<IArItemLocal> GetLocalItems(ArItemUseCase useCase, Int32 numberOfItem);

        [OperationContract]
        bool IsPharmacy(string herId);

    }

    [ServiceContract]
    public interface IWcfAkJournalService
    {
        /// <summary>
        /// patientId is nullable here, while every other operation in this contract requires a Guid
        /// patientId.
        /// </summary>
        [OperationContract]
        VibItem GetVibItemWithAkHistory(Guid vibItemId, Guid? patientId, bool includeRemoved);

        [OperationContract]
        List<AntiCoagulantJournal> GetAllAkVibWithJournalForPatient(Guid patientId);

        /// <summary>
        /// The Has... operations return only a bool, so a client can test for journals or items
        /// without receiving the lists that the matching Get... operations return.
        /// </summary>
        [OperationContract]
        bool HasAnticoagulantJournals(Guid patientId, bool onlyActiveJournals);

        [OperationContract]
        List<VibItem> GetAllAnticoagulantVibItems(Guid patientId, bool onlyActiveItems);

        [OperationContract]
        bool HasAnticoagulantVibItems(Guid patientId, bool onlyActiveItems);
    }

    [ServiceContract]
    public interface IWcfCaveService
    {
        /// <summary>
        /// The limit and both display texts are arguments rather than fixed in the contract;
        /// includeAtcInName defaults to false only for callers compiled against this interface.
        /// </summary>
        [OperationContract]
        string[] GetCaveItemNames(IList<CaveInfo> caveInfo, int maxVirkestoffs, string tooManyVirkestoffsText, string inactiveSubstanceReactionText, bool includeAtcInName = false);

        /// <summary>
        /// SaveCaveInfoWithPrevious adds an original CaveInfo and drops isPllMaintained, so the
        /// bool arguments of the two save operations do not line up by position.
        /// </summary>
        [OperationContract]
        PatientItem SaveCaveInfo(CaveInfo cave, Guid patientId, bool isRegistering, bool updatedFromM25, bool isPllMaintained, bool runCaveTestsAfterSave);

        [OperationContract]
        PatientItem SaveCaveInfoWithPrevious(CaveInfo caveInfo, CaveInfo originalCaveInfo, Guid patientId, bool isRegistering, bool updatedFromM25, bool runCaveChecksAfterSave);

        [OperationContract]
        void SaveCaveInfos(IList<CaveInfo> caves, Guid patientId, bool fromSkrivCave);

        [OperationContract]
        bool DeleteCave(CaveInfo cave);

        [OperationContract]
        IList<CaveInfo> LoadDeletedCave(Guid patientId);

        [OperationContract]
        void UpdateHeadOfHistoryChain(Guid caveId, bool value);

        /// <summary>
        /// caveGroupId is nullable but has no default, so every caller passes it, even when it is
        /// null.
        /// </summary>
        [OperationContract]
        void InsertCaveRecord(CaveInfo cave, Guid patientId, Guid? caveGroupId);

    }

    [ServiceContract]
    public interface IWcfDynamicReportsService
    {
        [OperationContract]
        ReportInfo GenerateDynamicReport(ReportParameters parameters);

        [OperationContract]
        ReportInfo GetReportPage(Guid reportId, int pageNumber);

        /// <summary>
        /// Tuple items carry no names, so the ReportStatus is Item1 and the accompanying string is
        /// Item2.
        /// </summary>
        [OperationContract]
        Tuple<ReportStatus, string> GetReportStatus(Guid reportId);

        [OperationContract]
        ReportInfo GetReport(Guid reportId);

        /// <summary>
        /// Both date bounds are required, while userId is nullable.
        /// </summary>
        [OperationContract]
        IList<ReportInfo> GetGeneratedReports(DateTime generatedFromDate, DateTime generatedToDate, Guid? userId);

        [OperationContract]
        void CancelReport(Guid reportId);

        [OperationContract]
        void Persist(Guid reportId);

        [OperationContract]
        void DeleteUnsaved(Guid reportId);

        [OperationContract]
        PredefinedReportInfo GetPredefinedReportInfo(Guid reportId);

        /// <summary>
        /// Both flags are required positional bools, so GetAvailablePredefinedReports(true, false)
        /// passes showInClient as true and overridePermissions as false.
        /// </summary>
        [OperationContract]
        IList<PredefinedReport> GetAvailablePredefinedReports(bool showInClient, bool overridePermissions);

    }

    /// <summary>
    /// The privilege attribute is placed on the interface itself, so it is attached to the whole
    /// contract rather than to single operations.
    /// </summary>
    [AuthorizationExtensions.RequiredPrivilege(AuthorizationExtensions.Privileges.ManageFestUpdates)]
    [ServiceContract]
    public interface IWcfFestUpdateService
    {
        /// <summary>
        /// The tuple has no item names, so callers read two FestUpdateLogItem values by position
        /// and then a bool.
        /// </summary>
        [OperationContract]
        Tuple<FestUpdateLogItem, FestUpdateLogItem, bool> GetLatestUpdatesInfo();

        /// <summary>
        /// StartUpdate returns nothing. Within this contract, progress is read only through
        /// GetCurrentUpdateProgress, which returns a string and a bool by position.
        /// </summary>
        [OperationContract]
        void StartUpdate(bool incrementalUpdate);

        [OperationContract]
        Tuple<string, bool> GetCurrentUpdateProgress();

        [OperationContract]
        FestUpdateConfigurationData LoadConfig();

        [OperationContract]
        FestUpdateConfigurationData SaveConfig(FestUpdateConfigurationData configurationData);
    }

    [ServiceContract]
    public interface IWcfFreeTextMedicationService
    {
        /// <summary>
        /// Free-text medications are identified by Guid in every operation of this contract.
        /// </summary>
        [OperationContract]
        Guid SaveFreeTextMedication(FreeTextMedicationData data);

        [OperationContract]
        FreeTextMedication LoadFreeTextMedication(Guid freeTextMedicationId);

        [OperationContract]
        void SetMedicationActive(Guid id, bool active);

        [OperationContract]
        IList<FreeTextMedicationData> GetFreeTextMedicationByCriteria(AllTypesTemplateSearchCriteria criteria);

        [OperationContract]
        FreeTextMedicationData LoadFreeTextMedicationData(Guid id);

        /// <summary>
        /// Copy and Move take the same (source, target) pair of Guids, so swapping the arguments
        /// reverses the direction.
        /// </summary>
        [OperationContract]
        void CopyFreeTextMedication(Guid source, Guid target);

        [OperationContract]
        void MoveFreeTextMedication(Guid source, Guid target);

    }
    [ServiceContract]
    public interface IWcfDatabaseMergeService
    {
        /// <summary>
        /// The check run and the real merge take identical arguments and both return void; progress
        /// for each is read from its own parameterless Get...Progress operation.
        /// </summary>
        [OperationContract]
        void StartCheckMerging(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave);

        /// <summary>
        /// Progress arrives as a list of DatabaseMergeLogItem entries rather than as a single
        /// value.
        /// </summary>
        [OperationContract]
        IList<DatabaseMergeLogItem> GetIncrementalMergeCheckProgress();

        [OperationContract]
        IList<DatabaseMergeLogItem> GetIncrementalMergeProgress();

        [OperationContract]
        void StartMerging(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave);
    }

    [ServiceContract]
    public interface IWcfHpRegistryService
    {
        /// <summary>
        /// includeInactive has no default here, unlike SearchForPerson in
        /// IWcfAddressRegisterService, so every caller passes it explicitly.
        /// </summary>
        [OperationContract]
        ArServiceSearchResult SearchForHelsePerson(string searchString, int pageSize, int page, bool includeInactive, List<string> localRoles);

        [OperationContract]
        IList<IArPersonLocal> ValidateItems(List<IArPersonLocal> items);
    }

    [ServiceContract]
    public interface IWcfCombineQueriesSender
    {
        /// <summary>
        /// The contract has one operation, which takes one options object, so lookup settings
        /// travel inside CombinedLookupOptions instead of as separate parameters.
        /// </summary>
        [OperationContract]
        CombinedLookupResponse LookupPatientMedication(CombinedLookupOptions options);
    }


    /// <summary>
    /// Members have no explicit numbers, so Other is 0 and is the value of an unassigned
    /// DraftStates field; None is 24, NotDraft is 55, and inserting a member shifts every later
    /// value. The enum has no DataContract attribute, so DataContractSerializer sends every member
    /// by name.
    /// </summary>
    public enum DraftStates
    {
        Other,
        ImportDraftToRenew,
        ImportDraftToRenewWithChange,
        ImportDraftToRecall,
        New,
        RenewedWithoutChange,
        RenewedWithChange,
        ImportedAsRegistrationOnly,
        Recall,
        RenewedWithChangeFromErpToRegWithRecall,
        ImportDraftToStop,
        ImportDraft,
        ImportDraftByLinkingNoRecall,
        ImportDraftToRenewedWithChangeToRegWithRecall,
        ImportRequiringRenewalDraft,
        ImportDraftByLinkingWithRecall,
        ImportDraftWithLocalChanges,
        TransactionDraft,
        SignedTransactionDraft,
        Fornyelsesdraft_sig,
        Renew,
        RenewWithChange,
        Modify,
        CancelationOrStop,
        None,
        RejectedOrRenewedImport,
        RejectedOrRenewed,
        Included,
        IsOutOfUse,
        OnViewingQueue,
        DraftHasExternalPrescriptionElementForRenewOrRecall,
        ApproveRejectedChain,
        SavedForAnotherPatient,
        Imported,
        Modified,
        DraftImportRecall,
        DraftImportNotReleased,
        DraftImport,
        DraftRenewal,
        ReRecallRequested,
        PendingImport,
        Edited,
        NewPrescription,
        RenewPrescription,
        Recalled_import,
        Recalled_primary,
        New_primary_transfer,
        New_import_pharmacy_change,
        New_primary_pharmacy_change,
        New_primary_transfer_pharmacy_change,
        New_primary,
        New_secondary,
        New_new,
        AutomaticDraftByRf,
        AutomaticDraftByVip,
        NotDraft,
        RegistrationOnly,
        Changed,
        ReExecuted,
        Reseptfornyelse,
        DiscontinuedBySystem,
        Updated,
        Discontinued
    }

    /// <summary>
    /// Takes any sequence of result items and a fixed text, and returns a single tooltip string.
    /// </summary>
    public interface ICaveTooltipDecorator
    {
        string GenerateCaveTooltip(IEnumerable<CaveResultItem> caveResultItems, string caveFixedText);
    }

    /// <summary>
    /// Only the last three members have setters. Through this interface the identifying data is
    /// read-only, and only the warning flag, AtcLevel and warning names can be written back.
    /// </summary>
    public interface IDoubleMedicationCheckable
    {
        IList<IActiveIngredient> VirkestoffList { get; }
        string Name { get; }
        Guid VibItemId { get; }
        /// <summary>
        /// VibItemId, PreviousVibItemId and HistoryGroupId are plain Guids that always hold some
        /// value, while FreeTextMedicationId, PreparationId and RecallDate are nullable.
        /// </summary>
        Guid PreviousVibItemId { get; }
        Guid HistoryGroupId { get; }
        DateTime? RecallDate { get; }
        string LegemiddelId { get; }
        Guid? FreeTextMedicationId { get; }
        string PrescriptionId { get; }
        bool IsFreeText { get; }
        Guid? PreparationId { get; }
        IList<string> AtcCodesComplete { get; }
        bool IsPreparation { get; }
        bool HasDoubleMedicationWarning { get; set; }
        int? AtcLevelForDoubleMedicationTooltip { get; set; }
        List<string> DoubleMedicationWarningNames { get; set; }
    }

    /// <summary>
    /// Each of the five ...PreparationItem interfaces adds exactly one identifier to
    /// IPreparationItem; only the free-text one uses a Guid, and the other four use strings.
    /// </summary>
    public interface IFreeTextMedicationPreparationItem : IPreparationItem
    {
        Guid FreeTextMedicationId { get; set; }
    }

    public interface ILegemiddelMerkevarePreparationItem : IPreparationItem
    {
        string LegemiddelMerkevareId { get; set; }
    }

    public interface ILegemiddelpakningPreparationItem : IPreparationItem
    {
        string Varenummer { get; set; }
    }

    public interface ILegemiddelVirkestoffPreparationItem : IPreparationItem
    {
        string LegemiddelVirkestoffId { get; set; }
    }

    public interface IVirkestoffPreparationItem : IPreparationItem
    {
        string VirkestoffId { get; set; }
    }

    /// <summary>
    /// Every member is read-only, and sorting by strength is exposed as a comparer object rather
    /// than as a raw strength value.
    /// </summary>
    public interface ISortableLibItemInfo
    {
        Guid VibItemId { get; }
        string AtcCode { get; }
        string Bruk { get; }
        IStrengthAndOrderComparer SortedStrengthSorting { get; }
        string NavnFormStyrke { get; }
        DateTime? ReseptSendDate { get; }
    }


    [ServiceContract]
    public interface IWcfApplicationService
    {
        /// <summary>
        /// draftHelfoAppId defaults to null here but has no default in
        /// RegisterDraftHelfoApplication. freeTextIds and preparationIds are lists of unnamed Guid
        /// pairs that are read by position.
        /// </summary>
        [OperationContract]
        IList<HelfoApplication> SendHelfoApplication(XElement m2, Guid patientId, bool useRateH1,
            IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds,
            Guid? draftHelfoAppId = null);

        [OperationContract]
        IList<HelfoApplication> RegisterDraftHelfoApplication(XElement unsignedM2, Guid patientId,
            bool useRateH1,
            IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds,
            Guid? draftHelfoAppId);

        [OperationContract]
        IList<HelfoApplication> RegisterManualHelfoApplication(Guid patientId, HelfoApplication application);

        [OperationContract]
        IList<ReimbursementCode> Get3aCodes();

        [OperationContract]
        IList<ApplicationListItem> GetApplicationList(Guid patientId);

        /// <summary>
        /// Both document getters return a Tuple of one XElement (Item1) and a list of XElements
        /// (Item2).
        /// </summary>
        [OperationContract]
        Tuple<XElement, IList<XElement>> GetHelfoApplicationDocument(Guid helfoApplicationId, Guid helfoApplicationItemId);

        [OperationContract]
        Tuple<XElement, IList<XElement>> GetSlvApplicationDocument(Guid prescriptionId);

        [OperationContract]
        XElement GetHelfoApplicationMessage(Guid helfoApplicationId);

        /// <summary>
        /// The code is passed as a CodedValue, and the answer is a bool with no reason attached.
        /// </summary>
        [OperationContract]
        bool Is3aReimbursementCodeValid(CodedValue reimbursementCode);

        [OperationContract]
        IList<HelfoApplication> GetHelfoApplications(Guid patientId);

        [OperationContract]
        void RejectDraftHelfoApplication(Guid helfoApplicationId);

        [OperationContract]
        ApplicationListItem GetApplicationListItem(Guid applicationId);
    }


    /// <summary>
    /// AmountText and StrengthText accept a nullable package size together with its unit, so null
    /// is a valid argument at the type level.
    /// </summary>
    public interface IPreparationItem
    {
        Guid Id { get; set; }
        string Name { get; set; }
        double? Amount { get; set; }
        double? Strength { get; set; }
        string Unit { get; set; }
        bool IsActiveIngredient { get; set; }
        bool IsAd { get; set; }
        bool IsQs { get; set; }
        CodedString ReseptGruppe { get; set; }

        string AmountText(double? prescriptionPackageSize, string prescriptionPackageUnit);
        string StrengthText(double? prescriptionPackageSize, string prescriptionPackageUnit);
    }

    /// <summary>
    /// Code is typed from the M30 data model namespace, and the usage text is a separate string
    /// beside it.
    /// </summary>
    public interface IRefusjonCode
    {
        DataModel.M30.V2013_10_08.Refusjonskode Code { get; }
        string RefusjonsberettigetBruk { get; }
    }

    namespace Admin
    {
        /// <summary>
        /// Being nested, this Admin block is part of FM.Common.ClientServerApi.Admin, the same
        /// namespace as FestUpdateConfigurationData. DataContractSerializer can set a DataMember
        /// with a private setter, so Result is restored on deserialization even though code sets it
        /// only in this constructor.
        /// </summary>
        [DataContract]
        public class TestConnectionResultBase : ITestConnectionResult
        {
            public TestConnectionResultBase(TestConnectionResult result)
            {
                Result = result;
            }

            [DataMember]
            public TestConnectionResult Result
            {
                get;
                private set;
            }
        }

        [DataContract]
        public class TestArConnectionResult : TestConnectionResultBase, ITestArConnectionResult
        {
            /// <summary>
            /// This is the only constructor, and it always passes ErrorCommunicatingWithAr to the
            /// base, so the specific cause is held in ArResult and ErrorMessage.
            /// </summary>
            public TestArConnectionResult(ResultCode resultCode, string messageMsg = null)
                : base(TestConnectionResult.ErrorCommunicatingWithAr)
            {
                ArResult = resultCode;
                ErrorMessage = messageMsg;
            }

            /// <summary>
            /// Because this enum is a data contract, members marked EnumMember are serialized by
            /// name; the explicit numbers keep integer casts stable.
            /// </summary>
            [DataContract]
            public enum ResultCode
            {
                [EnumMember]
                ServiceNotReachable = 0,
                [EnumMember]
                SecurityFault = 1,
                [EnumMember]
                TimeOut = 2,
                [EnumMember]
                Unknown = 3,
            }

            [DataMember]
            public string ErrorMessage
            {
                get;
                private set;
            }

            [DataMember]
            public ResultCode ArResult
            {
                get;
                set;
            }
        }

        [DataContract]
        public class TestRfConnectionResult : TestConnectionResultBase, ITestRfConnectionResult
        {
            /// <summary>
            /// In this success constructor RfResult and CertificateCode keep their 0 members,
            /// ServiceNotReachable and RfCertificate, so they mean something only when Result is
            /// ErrorCommunicatingWithRf.
            /// </summary>
            public TestRfConnectionResult(string messageId)
                : base(TestConnectionResult.Success)
            {
                MessageId = messageId;
            }

            /// <summary>
            /// Sets all four fields and reports ErrorCommunicatingWithRf as Result; messageMsg
            /// defaults to null.
            /// </summary>
            public TestRfConnectionResult(string messageId, ResultCode resultCode, ResultCertificateCode resultCertificateCode, string messageMsg = null)
                : base(TestConnectionResult.ErrorCommunicatingWithRf)
            {
                MessageId = messageId;
                RfResult = resultCode;
                CertificateCode = resultCertificateCode;
                ErrorMessage = messageMsg;
            }

            [DataContract]
            public enum ResultCode
            {
                [EnumMember]
                ServiceNotReachable = 0,
                [EnumMember]
                SecurityFault = 1,
                [EnumMember]
                TimeOut = 2,
                [EnumMember]
                DnsIdNotMatching = 3,
                [EnumMember]
                CertificateNotFound = 4,
                [EnumMember]
                CertificateExpired = 5,
                [EnumMember]
                CertificatePrivateKeyNotFound = 6,
                [EnumMember]
                CertificateChainInvalid = 7,
                [EnumMember]
                CertificateInvalid = 8,
                [EnumMember]
                Unknown = 9,
                [EnumMember]
                RfRejected = 10,
                [EnumMember]
                UrlNotReachable = 11,
                [EnumMember]
                InvalidDnsId = 12,
                /// <summary>
                /// No member has the value 13, so casting the int 13 to ResultCode gives a value
                /// that names no member.
                /// </summary>
                [EnumMember]
                MessageRejected = 14,
                [EnumMember]
                RfUnknownError = 15,
                /// <summary>
                /// Timeout is an alias with the same value 2 as TimeOut and has no EnumMember, so a
                /// value of 2 is sent as TimeOut, and comparing with either name gives the same
                /// result.
                /// </summary>
                Timeout = TimeOut
            }

            /// <summary>
            /// No explicit numbers are given, so RfCertificate is 0, LocalOrganizationCertificate
            /// is 1 and NoCertificate is 2.
            /// </summary>
            [DataContract]
            public enum ResultCertificateCode
            {
                [EnumMember]
                RfCertificate,
                [EnumMember]
                LocalOrganizationCertificate,
                [EnumMember]
                NoCertificate
            }

            [DataMember]
            public string MessageId
            {
                get;
                set;
            }

            /// <summary>
            /// Unlike the Ar and HpRegistry results, ErrorMessage here has a public setter and can
            /// change after construction.
            /// </summary>
            [DataMember]
            public string ErrorMessage
            {
                get;
                set;
            }

            [DataMember]
            public ResultCode RfResult
            {
                get;
                set;
            }

            [DataMember]
            public ResultCertificateCode CertificateCode
            {
                get;
                set;
            }
        }

        [DataContract]
        public class TestHpRegistryConnectionResult : TestConnectionResultBase, ITestHpRegistryConnectionResult
        {
            /// <summary>
            /// The only constructor always reports ErrorCommunicatingWithHpRegistry, even for
            /// PartialSuccess, so cases are told apart only through HpRegistryResult.
            /// </summary>
            public TestHpRegistryConnectionResult(ResultCode resultCode, string errorMessage = null)
                : base(TestConnectionResult.ErrorCommunicatingWithHpRegistry)
            {
                HpRegistryResult = resultCode;
                ErrorMessage = errorMessage;
            }

            [DataContract]
            public enum ResultCode
            {
                [EnumMember]
                ServiceNotReachable = 0,
                [EnumMember]
                SecurityFault = 1,
                [EnumMember]
                TimeOut = 2,
                [EnumMember]
                Unknown = 3,
                [EnumMember]
                UnexpectedResult = 4,
                [EnumMember]
                PartialSuccess = 5,
                [EnumMember]
                Unauthorized = 6,
                [EnumMember]
                ServiceUnavailable = 7
            }

            [DataMember]
            public ResultCode HpRegistryResult
            {
                get;
                set;
            }

            [DataMember]
            public string ErrorMessage
            {
                get;
                private set;
            }
        }
    }

    /// <summary>
    /// Values follow declaration order, from None as 0 to Allowed as 14. Each member is sent by
    /// name, so renaming one changes the contract, while reordering changes only the numeric
    /// values.
    /// </summary>
    [DataContract]
    public enum ConsentValue
    {
        [EnumMember]
        None,
        [EnumMember]
        PatientConsent,
        [EnumMember]
        AccuteSituation,
        [EnumMember]
        NotDefined,
        [EnumMember]
        Unknown,
        [EnumMember]
        Yes,
        [EnumMember]
        HasOtherSignedBrukerbetaling,
        [EnumMember]
        ConsentGivenOnThisLookup,
        [EnumMember]
        ConsentGivenInPreviousLookup,
        [EnumMember]
        No,
        [EnumMember]
        YesOnce,
        [EnumMember]
        YesOnceFake,
        [EnumMember]
        Given,
        [EnumMember]
        Acute,
        [EnumMember]
        Allowed
    }
}
