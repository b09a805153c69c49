/*
 * Gives the repositories one LINQ to SQL DataContext over the FM database, with a Table<T>
 * property for each entity class they query. Both constructors pass the same static attribute
 * mapping source to the base class, so the table and column mapping comes from the Table and
 * Column attributes on the entity classes, such as dbo.Hyperlinks on HyperlinkEntity. Each
 * property is a thin wrapper around GetTable<T>. Queries built on it run over this context's
 * connection, and the objects they load are tracked by this context until SubmitChanges writes
 * their changes back.
 */
namespace FM.Core.Repositories.Impl
{
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The LINQ to SQL context over the FM database: one table property for each mapped entity
    /// class the repositories query. The mapping comes from the entity classes' attributes.
    /// </summary>
    public partial class FmDataContextBase : DataContext
    {
        /// <summary>
        /// Static and shared by every instance, so one mapping source builds the metadata model
        /// from the entity attributes. A new AttributeMappingSource for each context would repeat
        /// that reflection work every time a context is created.
        /// </summary>
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Use this when the connection already exists, so the context's queries and submits go
        /// over that connection rather than one the context opens itself from a string.
        /// </summary>
        public FmDataContextBase(IDbConnection connection)
            : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// The string is handed to DataContext as is. The base class accepts a connection string or
        /// a database file name and opens its connection from it when a query or submit needs one.
        /// </summary>
        public FmDataContextBase(string connection)
            : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Reading any of these properties only calls GetTable&lt;T&gt;; the property stores
        /// nothing itself. The entity type must carry a Table attribute for AttributeMappingSource
        /// to map it. The properties are listed alphabetically by entity type, and each name is the
        /// type name made plural mechanically, as MedicationSearchDatas shows, so a new table
        /// property goes in at its alphabetical place with a name built the same way.
        /// </summary>
        public Table<ActiveIngredientEntity> ActiveIngredientEntities => GetTable<ActiveIngredientEntity>();

        public Table<AdresseRegisterItemEntity> AdresseRegisterItemEntities => GetTable<AdresseRegisterItemEntity>();

        public Table<CacheVersionEntity> CacheVersionEntities => GetTable<CacheVersionEntity>();

        public Table<CaveDetailEntity> CaveDetailEntities => GetTable<CaveDetailEntity>();

        public Table<CaveEntity> CaveEntities => GetTable<CaveEntity>();

        public Table<CaveHandledEntity> CaveHandledEntities => GetTable<CaveHandledEntity>();

        public Table<ConsentGivenByEntity> ConsentGivenByEntities => GetTable<ConsentGivenByEntity>();

        public Table<DatabaseMergeLogEntity> DatabaseMergeLogEntities => GetTable<DatabaseMergeLogEntity>();

        public Table<DocumentEntity> DocumentEntities => GetTable<DocumentEntity>();

        public Table<DocumentLinkEntity> DocumentLinkEntities => GetTable<DocumentLinkEntity>();

        public Table<DoubleMedicationsHandledEntity> DoubleMedicationsHandledEntities => GetTable<DoubleMedicationsHandledEntity>();

        public Table<ElectronicAddressEntity> ElectronicAddressEntities => GetTable<ElectronicAddressEntity>();

        public Table<FaxedFaxEntity> FaxedFaxEntities => GetTable<FaxedFaxEntity>();

        public Table<FestRecordEntity> FestRecordEntities => GetTable<FestRecordEntity>();

        public Table<FestRecordLinkEntity> FestRecordLinkEntities => GetTable<FestRecordLinkEntity>();

        public Table<FestUpdateLogEntity> FestUpdateLogEntities => GetTable<FestUpdateLogEntity>();

        public Table<FreeTextMedicationEntity> FreeTextMedicationEntities => GetTable<FreeTextMedicationEntity>();

        public Table<FreetextMedicationFormToUnitMappingEntity> FreetextMedicationFormToUnitMappingEntities => GetTable<FreetextMedicationFormToUnitMappingEntity>();

        public Table<HelfoApplicationEntity> HelfoApplicationEntities => GetTable<HelfoApplicationEntity>();

        public Table<HelfoApplicationItemEntity> HelfoApplicationItemEntities => GetTable<HelfoApplicationItemEntity>();

        public Table<HelfoApplicationReplyEntity> HelfoApplicationReplyEntities => GetTable<HelfoApplicationReplyEntity>();

        public Table<HelseIdClientEntity> HelseIdClientEntities => GetTable<HelseIdClientEntity>();

        public Table<HelseIdPatientTokenEntity> HelseIdPatientTokenEntities => GetTable<HelseIdPatientTokenEntity>();

        /// <summary>
        /// Rows are keyed by the string Id of HyperlinkEntity. Its Order and
        /// OrganizationHierarchyId columns are NOT NULL, so a new entity inserted without setting
        /// them writes 0 and Guid.Empty.
        /// </summary>
        public Table<HyperlinkEntity> HyperlinkEntities => GetTable<HyperlinkEntity>();

        /// <summary>
        /// The setters of a loaded InstitutionConfigurationEntity raise change notifications, so
        /// editing one setting and calling SubmitChanges sends an UPDATE for the changed columns
        /// only.
        /// </summary>
        public Table<InstitutionConfigurationEntity> InstitutionConfigurationEntities => GetTable<InstitutionConfigurationEntity>();

        public Table<InteractionDisplayRuleEntity> InteractionDisplayRuleEntities => GetTable<InteractionDisplayRuleEntity>();

        public Table<InteractionEntity> InteractionEntities => GetTable<InteractionEntity>();

        public Table<InteractionReferenceEntity> InteractionReferenceEntities => GetTable<InteractionReferenceEntity>();

        public Table<InteractionSubstanceActiveIngredientEntity> InteractionSubstanceActiveIngredientEntities => GetTable<InteractionSubstanceActiveIngredientEntity>();

        public Table<InteractionSubstanceEntity> InteractionSubstanceEntities => GetTable<InteractionSubstanceEntity>();

        public Table<InteractionTreatmentsHandledEntity> InteractionTreatmentsHandledEntities => GetTable<InteractionTreatmentsHandledEntity>();

        public Table<InteractionsHandledEntity> InteractionsHandledEntities => GetTable<InteractionsHandledEntity>();

        public Table<InteractionsUnknownEntity> InteractionsUnknownEntities => GetTable<InteractionsUnknownEntity>();

        public Table<KortdoseEncodingPeriodEntity> KortdoseEncodingPeriodEntities => GetTable<KortdoseEncodingPeriodEntity>();

        public Table<KortdoseEntity> KortdoseEntities => GetTable<KortdoseEntity>();

        public Table<LastUsedAdresseRegisterItem> LastUsedAdresseRegisterItems => GetTable<LastUsedAdresseRegisterItem>();

        public Table<LibCommentEntity> LibCommentEntities => GetTable<LibCommentEntity>();

        public Table<LibRemovalEntity> LibRemovalEntities => GetTable<LibRemovalEntity>();

        public Table<LibRemovalsListEntity> LibRemovalsListEntities => GetTable<LibRemovalsListEntity>();

        public Table<LocalSystemsInfoEntity> LocalSystemsInfoEntities => GetTable<LocalSystemsInfoEntity>();

        public Table<M25DuplicatePrescriptionEntity> M25DuplicatePrescriptionEntities => GetTable<M25DuplicatePrescriptionEntity>();

        public Table<M25LogEntity> M25LogEntities => GetTable<M25LogEntity>();

        public Table<M25MessageEntity> M25MessageEntities => GetTable<M25MessageEntity>();

        public Table<M25MessageItemEntity> M25MessageItemEntities => GetTable<M25MessageItemEntity>();

        public Table<M8MessageDetail> M8MessageDetails => GetTable<M8MessageDetail>();

        public Table<M95PeriodsConfigurationEntity> M95PeriodsConfigurationEntities => GetTable<M95PeriodsConfigurationEntity>();

        public Table<M96SessionDeliverySummaryEntity> M96SessionDeliverySummaryEntities => GetTable<M96SessionDeliverySummaryEntity>();

        /// <summary>
        /// Queries on a Table&lt;T&gt; are deferred: the SQL runs only when the query is
        /// enumerated, which has to happen while this context is still undisposed.
        /// </summary>
        public Table<M96SessionEntity> M96SessionEntities => GetTable<M96SessionEntity>();

        public Table<M96SessionMessageDeliveryEntity> M96SessionMessageDeliveryEntities => GetTable<M96SessionMessageDeliveryEntity>();

        public Table<M96SessionMessageEntity> M96SessionMessageEntities => GetTable<M96SessionMessageEntity>();

        public Table<MedicationKortdoseEntity> MedicationKortdoseEntities => GetTable<MedicationKortdoseEntity>();

        public Table<MedicationReviewEntity> MedicationReviewEntities => GetTable<MedicationReviewEntity>();

        public Table<MedicationSearchData> MedicationSearchDatas => GetTable<MedicationSearchData>();

        public Table<MedicationSearchTerm> MedicationSearchTerms => GetTable<MedicationSearchTerm>();

        public Table<MessageLogEntity> MessageLogEntities => GetTable<MessageLogEntity>();

        public Table<MultidoseDoctorEntity> MultidoseDoctorEntities => GetTable<MultidoseDoctorEntity>();

        public Table<MultidosePharmacyEntity> MultidosePharmacyEntities => GetTable<MultidosePharmacyEntity>();

        public Table<OpioidHyperlinkEntity> OpioidHyperlinkEntities => GetTable<OpioidHyperlinkEntity>();

        /// <summary>
        /// HyperlinkEntity declares no Association to this table, so pairing a hyperlink's
        /// OrganizationHierarchyId with a row here needs an explicit join in the query.
        /// </summary>
        public Table<OrganizationHierarchyEntity> OrganizationHierarchyEntities => GetTable<OrganizationHierarchyEntity>();

        public Table<OrganizationHierarchyUpdateLogEntity> OrganizationHierarchyUpdateLogEntities => GetTable<OrganizationHierarchyUpdateLogEntity>();

        public Table<PackageSubstitutionGroup> PackageSubstitutionGroups => GetTable<PackageSubstitutionGroup>();

        public Table<PatientAddressEntity> PatientAddressEntities => GetTable<PatientAddressEntity>();

        public Table<PatientConsentEntity> PatientConsentEntities => GetTable<PatientConsentEntity>();

        public Table<PatientDeliveryRequestCommentEntity> PatientDeliveryRequestCommentEntities => GetTable<PatientDeliveryRequestCommentEntity>();

        public Table<PatientDischargeEntity> PatientDischargeEntities => GetTable<PatientDischargeEntity>();

        public Table<PatientEEAInfoEntity> PatientEEAInfoEntities => GetTable<PatientEEAInfoEntity>();

        /// <summary>
        /// A Contains over a list of values sends one SQL parameter per value. For long lists, pass
        /// the values through Chop and query once per chunk: 4500 values give chunks of 2000, 2000
        /// and 500, so three queries run, each under the 2100 parameter limit.
        /// </summary>
        public Table<PatientEntity> PatientEntities => GetTable<PatientEntity>();

        public Table<PatientIdentEntity> PatientIdentEntities => GetTable<PatientIdentEntity>();

        public Table<PatientIsRemovedFromLibEntity> PatientIsRemovedFromLibEntities => GetTable<PatientIsRemovedFromLibEntity>();

        public Table<PatientMessageEntity> PatientMessageEntities => GetTable<PatientMessageEntity>();

        public Table<PatientPendingActionEntity> PatientPendingActionEntities => GetTable<PatientPendingActionEntity>();

        public Table<PatientPloAddressEntity> PatientPloAddressEntities => GetTable<PatientPloAddressEntity>();

        public Table<PatientPloElectronicAddressEntity> PatientPloElectronicAddressEntities => GetTable<PatientPloElectronicAddressEntity>();

        public Table<PatientPloInfoEntity> PatientPloInfoEntities => GetTable<PatientPloInfoEntity>();

        public Table<PatientRateRecordEntity> PatientRateRecordEntities => GetTable<PatientRateRecordEntity>();

        public Table<PatientResponsibleDoctorEntity> PatientResponsibleDoctorEntities => GetTable<PatientResponsibleDoctorEntity>();

        public Table<PatientTelecomAddressEntity> PatientTelecomAddressEntities => GetTable<PatientTelecomAddressEntity>();

        public Table<PatientUnstructuredHistoryEntity> PatientUnstructuredHistoryEntities => GetTable<PatientUnstructuredHistoryEntity>();

        public Table<PhysicalAddressEntity> PhysicalAddressEntities => GetTable<PhysicalAddressEntity>();

        public Table<PredefinedReportEntity> PredefinedReportEntities => GetTable<PredefinedReportEntity>();

        public Table<PredefinedReportFilterEntity> PredefinedReportFilterEntities => GetTable<PredefinedReportFilterEntity>();

        public Table<PreparationAllowedUnitEntity> PreparationAllowedUnitEntities => GetTable<PreparationAllowedUnitEntity>();

        public Table<PreparationEntity> PreparationEntities => GetTable<PreparationEntity>();

        public Table<PreparationItemEntity> PreparationItemEntities => GetTable<PreparationItemEntity>();

        public Table<PrescriptionActiveIngredientEntity> PrescriptionActiveIngredientEntities => GetTable<PrescriptionActiveIngredientEntity>();

        public Table<PrescriptionAnswerEntity> PrescriptionAnswerEntities => GetTable<PrescriptionAnswerEntity>();

        public Table<PrescriptionAnticoagulantEntity> PrescriptionAnticoagulantEntities => GetTable<PrescriptionAnticoagulantEntity>();

        public Table<PrescriptionAuditSubjectEntity> PrescriptionAuditSubjectEntities => GetTable<PrescriptionAuditSubjectEntity>();

        public Table<PrescriptionAuditTrailEntity> PrescriptionAuditTrailEntities => GetTable<PrescriptionAuditTrailEntity>();

        public Table<PrescriptionDeliverySummaryEntity> PrescriptionDeliverySummaryEntities => GetTable<PrescriptionDeliverySummaryEntity>();

        public Table<PrescriptionDraftEntity> PrescriptionDraftEntities => GetTable<PrescriptionDraftEntity>();

        /// <summary>
        /// For hand-written SQL run through ExecuteQuery or ExecuteCommand, GenerateInQueryPart
        /// builds the IN list. With one leading parameter x and the values a, b, c it gives
        /// "{1},{2},{3}" and the array [x, a, b, c], so the statement's own placeholder stays {0}.
        /// </summary>
        public Table<PrescriptionEntity> PrescriptionEntities => GetTable<PrescriptionEntity>();

        public Table<PrescriptionFestConditionEntity> PrescriptionFestConditionEntities => GetTable<PrescriptionFestConditionEntity>();

        public Table<PrescriptionImportEntity> PrescriptionImportEntities => GetTable<PrescriptionImportEntity>();

        public Table<PrescriptionMedicationWarningIgnoreListEntity> PrescriptionMedicationWarningIgnoreListEntities => GetTable<PrescriptionMedicationWarningIgnoreListEntity>();

        public Table<PrescriptionMessageEntity> PrescriptionMessageEntities => GetTable<PrescriptionMessageEntity>();

        public Table<PrescriptionProtocolEntity> PrescriptionProtocolEntities => GetTable<PrescriptionProtocolEntity>();

        public Table<PrescriptionProtocolsTemplatesEntity> PrescriptionProtocolsTemplatesEntities => GetTable<PrescriptionProtocolsTemplatesEntity>();

        public Table<PrescriptionQuestionEntity> PrescriptionQuestionEntities => GetTable<PrescriptionQuestionEntity>();

        public Table<PrescriptionSlvStatusEntity> PrescriptionSlvStatusEntities => GetTable<PrescriptionSlvStatusEntity>();

        public Table<PrescriptionSortedStrengthEntity> PrescriptionSortedStrengthEntities => GetTable<PrescriptionSortedStrengthEntity>();

        public Table<PrescriptionTemplateEntity> PrescriptionTemplateEntities => GetTable<PrescriptionTemplateEntity>();

        public Table<PrescriptionVersionEntity> PrescriptionVersionEntities => GetTable<PrescriptionVersionEntity>();

        public Table<PrinterConfigurationEntity> PrinterConfigurationEntities => GetTable<PrinterConfigurationEntity>();

        /// <summary>
        /// A DataContext instance is not thread-safe, so a context and the tables read from it
        /// should be used by one thread at a time.
        /// </summary>
        public Table<PrintoutLogEntity> PrintoutLogEntities => GetTable<PrintoutLogEntity>();

        public Table<ProductGroupNode> ProductGroupNodes => GetTable<ProductGroupNode>();

        public Table<RemoteTrustedCertificateListEntity> RemoteTrustedCertificateListEntities => GetTable<RemoteTrustedCertificateListEntity>();

        public Table<ReportEntity> ReportEntities => GetTable<ReportEntity>();

        public Table<ShipmentLocationEntity> ShipmentLocationEntities => GetTable<ShipmentLocationEntity>();

        public Table<SigningQueueEntity> SigningQueueEntities => GetTable<SigningQueueEntity>();

        public Table<StoredFormEntity> StoredFormEntities => GetTable<StoredFormEntity>();

        public Table<SystemConfigurationAKItemEntity> SystemConfigurationAKItemEntities => GetTable<SystemConfigurationAKItemEntity>();

        public Table<SystemConfigurationEntity> SystemConfigurationEntities => GetTable<SystemConfigurationEntity>();

        public Table<TelecomAddressEntity> TelecomAddressEntities => GetTable<TelecomAddressEntity>();

        public Table<TelephoneRegistrationEntity> TelephoneRegistrationEntities => GetTable<TelephoneRegistrationEntity>();

        public Table<TreatmentEntity> TreatmentEntities => GetTable<TreatmentEntity>();

        public Table<TreatmentExternalHistoryEntity> TreatmentExternalHistoryEntities => GetTable<TreatmentExternalHistoryEntity>();

        public Table<UsageLogEntity> UsageLogEntities => GetTable<UsageLogEntity>();

        public Table<UserCertificateEntity> UserCertificateEntities => GetTable<UserCertificateEntity>();

        public Table<UserDiscardedWarningEntity> UserDiscardedWarningEntities => GetTable<UserDiscardedWarningEntity>();

        /// <summary>
        /// Objects loaded through these tables are cached by primary key within this context.
        /// Querying the same row twice returns the same instance, so a long-lived context can hand
        /// back values it loaded earlier instead of the database's current ones.
        /// </summary>
        public Table<UserEntity> UserEntities => GetTable<UserEntity>();

        public Table<UserMailMessageEntity> UserMailMessageEntities => GetTable<UserMailMessageEntity>();

        public Table<UserMedicineSearchPreferenceEntity> UserMedicineSearchPreferenceEntities => GetTable<UserMedicineSearchPreferenceEntity>();

        public Table<UserPreferenceEntity> UserPreferenceEntities => GetTable<UserPreferenceEntity>();

        public Table<UserPrivilegeEntity> UserPrivilegeEntities => GetTable<UserPrivilegeEntity>();

        public Table<UserReportPrivilegeEntity> UserReportPrivilegeEntities => GetTable<UserReportPrivilegeEntity>();

        public Table<UserRoleEntity> UserRoleEntities => GetTable<UserRoleEntity>();

        public Table<UserSpecialityEntity> UserSpecialityEntities => GetTable<UserSpecialityEntity>();

        public Table<VibConfirmationEntity> VibConfirmationEntities => GetTable<VibConfirmationEntity>();

        /// <summary>
        /// InsertOnSubmit, DeleteOnSubmit and edits to loaded objects on any of these tables are
        /// only queued. SubmitChanges on this context writes them all together in one transaction.
        /// </summary>
        public Table<VibConfirmationSourceEntity> VibConfirmationSourceEntities => GetTable<VibConfirmationSourceEntity>();
    }
}
