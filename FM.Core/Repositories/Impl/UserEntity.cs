/*
 * Maps one user row and serves as the parent side of every relation that points at a user. Each
 * EntitySet collects the child rows whose named key column holds this user's Id, and a child type
 * that refers to a user from several columns gets one set per column. All sets are built in the
 * constructor with a matching attach and detach method. Adding or removing a child raises the
 * user's changing notice and sets the child's matching reference to this user or to null. For the
 * two child types whose code is shown, that reference setter then updates the child's key.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.Users. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.Users")]
    public partial class UserEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name arguments reused by every PropertyChanging notice; listeners learn
        /// only that something on this user is about to change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Guid.Empty on a new instance; the column is not database-generated, so the caller
        /// supplies the key.
        /// </summary>
        private Guid _Id;
        private string _UserName;
        private string _Password;
        private string _EpjPassword;
        private bool _IsEnabled;
        /// <summary>
        /// Read by GetUserFullname, which looks up the document with this Id and falls back to
        /// UserName when no full name comes out of it.
        /// </summary>
        private Guid _HealthcareProfessionalDocumentId;
        /// <summary>
        /// Three states: true, false, or null for a row whose Bit column holds NULL.
        /// </summary>
        private bool? _HasRightToPrescribeMedications;
        private bool _IsSamstemmingHelpExpanded;
        private string _PrescriptionPrivileges;
        private DateTime? _SupplierWarningPostponement;
        private bool _UseIcpc;
        /// <summary>
        /// Cave rows reach a user through three columns, DeletedBy, UpdatedBy and RegisteredBy, so
        /// three sets of the same type exist, each tied to its own child reference.
        /// </summary>
        private EntitySet<CaveEntity> _CaveEntities;
        private EntitySet<CaveEntity> _CaveEntities1;
        private EntitySet<CaveEntity> _CaveEntities2;
        private EntitySet<CaveHandledEntity> _CaveHandledEntities;
        private EntitySet<DoubleMedicationsHandledEntity> _DoubleMedicationsHandledEntities;
        private EntitySet<FreeTextMedicationEntity> _FreeTextMedicationEntities;
        private EntitySet<HelfoApplicationEntity> _HelfoApplicationEntities;
        private EntitySet<HelseIdPatientTokenEntity> _HelseIdPatientTokenEntities;
        private EntitySet<InteractionTreatmentsHandledEntity> _InteractionTreatmentsHandledEntities;
        private EntitySet<InteractionsHandledEntity> _InteractionsHandledEntities;
        private EntitySet<LibCommentEntity> _LibCommentEntities;
        private EntitySet<LibCommentEntity> _LibCommentEntities1;
        private EntitySet<LibRemovalEntity> _LibRemovalEntities;
        private EntitySet<M96SessionEntity> _M96SessionEntities;
        private EntitySet<MedicationReviewEntity> _MedicationReviewEntities;
        private EntitySet<PatientConsentEntity> _PatientConsentEntities;
        /// <summary>
        /// Three discharge sets, one each for CanceledBy, LastOpenedBy and SentBy.
        /// </summary>
        private EntitySet<PatientDischargeEntity> _PatientDischargeEntities;
        private EntitySet<PatientDischargeEntity> _PatientDischargeEntities1;
        private EntitySet<PatientDischargeEntity> _PatientDischargeEntities2;
        private EntitySet<PatientMessageEntity> _PatientMessageEntities;
        private EntitySet<PreparationEntity> _PreparationEntities;
        private EntitySet<PrescriptionAuditSubjectEntity> _PrescriptionAuditSubjectEntities;
        private EntitySet<PrescriptionAuditTrailEntity> _PrescriptionAuditTrailEntities;
        private EntitySet<PrescriptionDraftEntity> _PrescriptionDraftEntities;
        /// <summary>
        /// Three prescription sets, for RegisteredBy, RequestedBy and DeletedBy; the suffix does
        /// not follow the same column order as the cave sets.
        /// </summary>
        private EntitySet<PrescriptionEntity> _PrescriptionEntities;
        private EntitySet<PrescriptionEntity> _PrescriptionEntities1;
        private EntitySet<PrescriptionEntity> _PrescriptionEntities2;
        /// <summary>
        /// Two protocol sets, one matching CreatedBy and one matching UserId.
        /// </summary>
        private EntitySet<PrescriptionProtocolEntity> _PrescriptionProtocolEntities;
        private EntitySet<PrescriptionProtocolEntity> _PrescriptionProtocolEntities1;
        private EntitySet<PrescriptionTemplateEntity> _PrescriptionTemplateEntities;
        /// <summary>
        /// Six version sets, one per user column on the version row, from ApprovedBy through
        /// TreatmentStoppedByUserId.
        /// </summary>
        private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities;
        private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities1;
        private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities2;
        private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities3;
        private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities4;
        private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities5;
        private EntitySet<PrinterConfigurationEntity> _PrinterConfigurationEntities;
        private EntitySet<PrintoutLogEntity> _PrintoutLogEntities;
        private EntitySet<SigningQueueEntity> _SigningQueueEntities;
        /// <summary>
        /// Kept in step from both sides: UserCertificateEntity.UserEntity adds to or removes from
        /// this set, and this set's callbacks call that setter back.
        /// </summary>
        private EntitySet<UserCertificateEntity> _UserCertificateEntities;
        private EntitySet<UserDiscardedWarningEntity> _UserDiscardedWarningEntities;
        private EntitySet<UserMailMessageEntity> _UserMailMessageEntities;
        private EntitySet<UserMedicineSearchPreferenceEntity> _UserMedicineSearchPreferenceEntities;
        private EntitySet<UserPreferenceEntity> _UserPreferenceEntities;
        private EntitySet<UserPrivilegeEntity> _UserPrivilegeEntities;
        private EntitySet<UserReportPrivilegeEntity> _UserReportPrivilegeEntities;
        private EntitySet<UserRoleEntity> _UserRoleEntities;
        private EntitySet<UserSpecialityEntity> _UserSpecialityEntities;
        private EntitySet<VibConfirmationEntity> _VibConfirmationEntities;

        public UserEntity()
        {
            // Every set is created here with its own attach and detach method, before LINQ to SQL
            // fills it through the Storage field. A set wired to another set's pair would relink
            // its children through the wrong reference, for example stamping an updated cave as
            // deleted by this user.
            this._CaveEntities = new EntitySet<CaveEntity>(this.attach_CaveEntities, this.detach_CaveEntities);
            this._CaveEntities1 = new EntitySet<CaveEntity>(this.attach_CaveEntities1, this.detach_CaveEntities1);
            this._CaveEntities2 = new EntitySet<CaveEntity>(this.attach_CaveEntities2, this.detach_CaveEntities2);
            this._CaveHandledEntities = new EntitySet<CaveHandledEntity>(this.attach_CaveHandledEntities, this.detach_CaveHandledEntities);
            this._DoubleMedicationsHandledEntities = new EntitySet<DoubleMedicationsHandledEntity>(this.attach_DoubleMedicationsHandledEntities, this.detach_DoubleMedicationsHandledEntities);
            this._FreeTextMedicationEntities = new EntitySet<FreeTextMedicationEntity>(this.attach_FreeTextMedicationEntities, this.detach_FreeTextMedicationEntities);
            this._HelfoApplicationEntities = new EntitySet<HelfoApplicationEntity>(this.attach_HelfoApplicationEntities, this.detach_HelfoApplicationEntities);
            this._HelseIdPatientTokenEntities = new EntitySet<HelseIdPatientTokenEntity>(this.attach_HelseIdPatientTokenEntities, this.detach_HelseIdPatientTokenEntities);
            this._InteractionTreatmentsHandledEntities = new EntitySet<InteractionTreatmentsHandledEntity>(this.attach_InteractionTreatmentsHandledEntities, this.detach_InteractionTreatmentsHandledEntities);
            this._InteractionsHandledEntities = new EntitySet<InteractionsHandledEntity>(this.attach_InteractionsHandledEntities, this.detach_InteractionsHandledEntities);
            this._LibCommentEntities = new EntitySet<LibCommentEntity>(this.attach_LibCommentEntities, this.detach_LibCommentEntities);
            this._LibCommentEntities1 = new EntitySet<LibCommentEntity>(this.attach_LibCommentEntities1, this.detach_LibCommentEntities1);
            this._LibRemovalEntities = new EntitySet<LibRemovalEntity>(this.attach_LibRemovalEntities, this.detach_LibRemovalEntities);
            this._M96SessionEntities = new EntitySet<M96SessionEntity>(this.attach_M96SessionEntities, this.detach_M96SessionEntities);
            this._MedicationReviewEntities = new EntitySet<MedicationReviewEntity>(this.attach_MedicationReviewEntities, this.detach_MedicationReviewEntities);
            this._PatientConsentEntities = new EntitySet<PatientConsentEntity>(this.attach_PatientConsentEntities, this.detach_PatientConsentEntities);
            this._PatientDischargeEntities = new EntitySet<PatientDischargeEntity>(this.attach_PatientDischargeEntities, this.detach_PatientDischargeEntities);
            this._PatientDischargeEntities1 = new EntitySet<PatientDischargeEntity>(this.attach_PatientDischargeEntities1, this.detach_PatientDischargeEntities1);
            this._PatientDischargeEntities2 = new EntitySet<PatientDischargeEntity>(this.attach_PatientDischargeEntities2, this.detach_PatientDischargeEntities2);
            this._PatientMessageEntities = new EntitySet<PatientMessageEntity>(this.attach_PatientMessageEntities, this.detach_PatientMessageEntities);
            this._PreparationEntities = new EntitySet<PreparationEntity>(this.attach_PreparationEntities, this.detach_PreparationEntities);
            this._PrescriptionAuditSubjectEntities = new EntitySet<PrescriptionAuditSubjectEntity>(this.attach_PrescriptionAuditSubjectEntities, this.detach_PrescriptionAuditSubjectEntities);
            this._PrescriptionAuditTrailEntities = new EntitySet<PrescriptionAuditTrailEntity>(this.attach_PrescriptionAuditTrailEntities, this.detach_PrescriptionAuditTrailEntities);
            this._PrescriptionDraftEntities = new EntitySet<PrescriptionDraftEntity>(this.attach_PrescriptionDraftEntities, this.detach_PrescriptionDraftEntities);
            this._PrescriptionEntities = new EntitySet<PrescriptionEntity>(this.attach_PrescriptionEntities, this.detach_PrescriptionEntities);
            this._PrescriptionEntities1 = new EntitySet<PrescriptionEntity>(this.attach_PrescriptionEntities1, this.detach_PrescriptionEntities1);
            this._PrescriptionEntities2 = new EntitySet<PrescriptionEntity>(this.attach_PrescriptionEntities2, this.detach_PrescriptionEntities2);
            this._PrescriptionProtocolEntities = new EntitySet<PrescriptionProtocolEntity>(this.attach_PrescriptionProtocolEntities, this.detach_PrescriptionProtocolEntities);
            this._PrescriptionProtocolEntities1 = new EntitySet<PrescriptionProtocolEntity>(this.attach_PrescriptionProtocolEntities1, this.detach_PrescriptionProtocolEntities1);
            this._PrescriptionTemplateEntities = new EntitySet<PrescriptionTemplateEntity>(this.attach_PrescriptionTemplateEntities, this.detach_PrescriptionTemplateEntities);
            this._PrescriptionVersionEntities = new EntitySet<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities, this.detach_PrescriptionVersionEntities);
            this._PrescriptionVersionEntities1 = new EntitySet<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities1, this.detach_PrescriptionVersionEntities1);
            this._PrescriptionVersionEntities2 = new EntitySet<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities2, this.detach_PrescriptionVersionEntities2);
            this._PrescriptionVersionEntities3 = new EntitySet<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities3, this.detach_PrescriptionVersionEntities3);
            this._PrescriptionVersionEntities4 = new EntitySet<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities4, this.detach_PrescriptionVersionEntities4);
            this._PrescriptionVersionEntities5 = new EntitySet<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities5, this.detach_PrescriptionVersionEntities5);
            this._PrinterConfigurationEntities = new EntitySet<PrinterConfigurationEntity>(this.attach_PrinterConfigurationEntities, this.detach_PrinterConfigurationEntities);
            this._PrintoutLogEntities = new EntitySet<PrintoutLogEntity>(this.attach_PrintoutLogEntities, this.detach_PrintoutLogEntities);
            this._SigningQueueEntities = new EntitySet<SigningQueueEntity>(this.attach_SigningQueueEntities, this.detach_SigningQueueEntities);
            this._UserCertificateEntities = new EntitySet<UserCertificateEntity>(this.attach_UserCertificateEntities, this.detach_UserCertificateEntities);
            this._UserDiscardedWarningEntities = new EntitySet<UserDiscardedWarningEntity>(this.attach_UserDiscardedWarningEntities, this.detach_UserDiscardedWarningEntities);
            this._UserMailMessageEntities = new EntitySet<UserMailMessageEntity>(this.attach_UserMailMessageEntities, this.detach_UserMailMessageEntities);
            this._UserMedicineSearchPreferenceEntities = new EntitySet<UserMedicineSearchPreferenceEntity>(this.attach_UserMedicineSearchPreferenceEntities, this.detach_UserMedicineSearchPreferenceEntities);
            this._UserPreferenceEntities = new EntitySet<UserPreferenceEntity>(this.attach_UserPreferenceEntities, this.detach_UserPreferenceEntities);
            this._UserPrivilegeEntities = new EntitySet<UserPrivilegeEntity>(this.attach_UserPrivilegeEntities, this.detach_UserPrivilegeEntities);
            this._UserReportPrivilegeEntities = new EntitySet<UserReportPrivilegeEntity>(this.attach_UserReportPrivilegeEntities, this.detach_UserReportPrivilegeEntities);
            this._UserRoleEntities = new EntitySet<UserRoleEntity>(this.attach_UserRoleEntities, this.detach_UserRoleEntities);
            this._UserSpecialityEntities = new EntitySet<UserSpecialityEntity>(this.attach_UserSpecialityEntities, this.detach_UserSpecialityEntities);
            this._VibConfirmationEntities = new EntitySet<VibConfirmationEntity>(this.attach_VibConfirmationEntities, this.detach_VibConfirmationEntities);
        }

        /// <summary>
        /// Raised by SendPropertyChanging before any change; a LINQ to SQL DataContext listens to
        /// it on tracked entities to keep the original values.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a scalar or key field has been stored, with the property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get { return this._Id; }
            set
            {
                // A new Id is not pushed to children already linked. UserCertificateEntity, for
                // one, copies the Id into its own key only at the moment it is linked.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage = "_UserName", DbType = "NVarChar(MAX)")]
        public string UserName
        {
            get { return this._UserName; }
            set
            {
                // Strings compare by value: assigning an equal string raises nothing, while null
                // and an empty string differ.
                if (this._UserName != value)
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        [Column(Storage = "_Password", DbType = "NVarChar(MAX)")]
        public string Password
        {
            get { return this._Password; }
            set
            {
                if (this._Password != value)
                {
                    this.SendPropertyChanging();
                    this._Password = value;
                    this.SendPropertyChanged("Password");
                }
            }
        }

        [Column(Storage = "_EpjPassword", DbType = "NVarChar(MAX)")]
        public string EpjPassword
        {
            get { return this._EpjPassword; }
            set
            {
                if (this._EpjPassword != value)
                {
                    this.SendPropertyChanging();
                    this._EpjPassword = value;
                    this.SendPropertyChanged("EpjPassword");
                }
            }
        }

        [Column(Storage = "_IsEnabled", DbType = "Bit NOT NULL")]
        public bool IsEnabled
        {
            get { return this._IsEnabled; }
            set
            {
                if (this._IsEnabled != value)
                {
                    this.SendPropertyChanging();
                    this._IsEnabled = value;
                    this.SendPropertyChanged("IsEnabled");
                }
            }
        }

        [Column(Storage = "_HealthcareProfessionalDocumentId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid HealthcareProfessionalDocumentId
        {
            get { return this._HealthcareProfessionalDocumentId; }
            set
            {
                // A NOT NULL column, so a user without a document still holds Guid.Empty here, and
                // GetUserFullname then finds no document and uses UserName.
                if (this._HealthcareProfessionalDocumentId != value)
                {
                    this.SendPropertyChanging();
                    this._HealthcareProfessionalDocumentId = value;
                    this.SendPropertyChanged("HealthcareProfessionalDocumentId");
                }
            }
        }

        [Column(Storage = "_HasRightToPrescribeMedications", DbType = "Bit")]
        public bool? HasRightToPrescribeMedications
        {
            get { return this._HasRightToPrescribeMedications; }
            set
            {
                // Lifted comparison: null to false, or false to null, counts as a change and
                // raises both notices.
                if (this._HasRightToPrescribeMedications != value)
                {
                    this.SendPropertyChanging();
                    this._HasRightToPrescribeMedications = value;
                    this.SendPropertyChanged("HasRightToPrescribeMedications");
                }
            }
        }

        [Column(Storage = "_IsSamstemmingHelpExpanded", DbType = "Bit NOT NULL")]
        public bool IsSamstemmingHelpExpanded
        {
            get { return this._IsSamstemmingHelpExpanded; }
            set
            {
                if (this._IsSamstemmingHelpExpanded != value)
                {
                    this.SendPropertyChanging();
                    this._IsSamstemmingHelpExpanded = value;
                    this.SendPropertyChanged("IsSamstemmingHelpExpanded");
                }
            }
        }

        [Column(Storage = "_PrescriptionPrivileges", DbType = "NVarChar(MAX)")]
        public string PrescriptionPrivileges
        {
            get { return this._PrescriptionPrivileges; }
            set
            {
                if (this._PrescriptionPrivileges != value)
                {
                    this.SendPropertyChanging();
                    this._PrescriptionPrivileges = value;
                    this.SendPropertyChanged("PrescriptionPrivileges");
                }
            }
        }

        [Column(Storage = "_SupplierWarningPostponement", DbType = "DateTime")]
        public DateTime? SupplierWarningPostponement
        {
            get { return this._SupplierWarningPostponement; }
            set
            {
                // Null and a date differ; two dates with equal ticks but different Kind count as
                // equal.
                if (this._SupplierWarningPostponement != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierWarningPostponement = value;
                    this.SendPropertyChanged("SupplierWarningPostponement");
                }
            }
        }

        [Column(Storage = "_UseIcpc", DbType = "Bit NOT NULL")]
        public bool UseIcpc
        {
            get { return this._UseIcpc; }
            set
            {
                if (this._UseIcpc != value)
                {
                    this.SendPropertyChanging();
                    this._UseIcpc = value;
                    this.SendPropertyChanged("UseIcpc");
                }
            }
        }

        /// <summary>
        /// Cave rows whose DeletedBy holds this Id; each links back through its User property.
        /// </summary>
        [Association(Name = "UserEntity_CaveEntity", Storage = "_CaveEntities", ThisKey = "Id", OtherKey = "DeletedBy")]
        public EntitySet<CaveEntity> CaveEntities
        {
            get { return this._CaveEntities; }
            // Assign replaces the contents of the existing set, so the callbacks given in the
            // constructor stay in force; every set setter below does the same.
            set { this._CaveEntities.Assign(value); }
        }

        /// <summary>
        /// Cave rows whose UpdatedBy holds this Id; each links back through User1.
        /// </summary>
        [Association(Name = "UserEntity_CaveEntity1", Storage = "_CaveEntities1", ThisKey = "Id", OtherKey = "UpdatedBy")]
        public EntitySet<CaveEntity> CaveEntities1
        {
            get { return this._CaveEntities1; }
            set { this._CaveEntities1.Assign(value); }
        }

        /// <summary>
        /// Cave rows whose RegisteredBy holds this Id; each links back through UserEntity.
        /// </summary>
        [Association(Name = "UserEntity_CaveEntity2", Storage = "_CaveEntities2", ThisKey = "Id", OtherKey = "RegisteredBy")]
        public EntitySet<CaveEntity> CaveEntities2
        {
            get { return this._CaveEntities2; }
            set { this._CaveEntities2.Assign(value); }
        }

        /// <summary>
        /// Cave-handled rows whose HandledBy holds this Id; the treatment side of the same rows is
        /// the TreatmentEntity set keyed on TreatmentId.
        /// </summary>
        [Association(Name = "UserEntity_CaveHandledEntity", Storage = "_CaveHandledEntities", ThisKey = "Id", OtherKey = "HandledBy")]
        public EntitySet<CaveHandledEntity> CaveHandledEntities
        {
            get { return this._CaveHandledEntities; }
            set { this._CaveHandledEntities.Assign(value); }
        }

        /// <summary>
        /// Double-medication-handled rows whose HandledBy holds this Id; the same rows also sit in
        /// two treatment sets.
        /// </summary>
        [Association(Name = "UserEntity_DoubleMedicationsHandledEntity", Storage = "_DoubleMedicationsHandledEntities", ThisKey = "Id", OtherKey = "HandledBy")]
        public EntitySet<DoubleMedicationsHandledEntity> DoubleMedicationsHandledEntities
        {
            get { return this._DoubleMedicationsHandledEntities; }
            set { this._DoubleMedicationsHandledEntities.Assign(value); }
        }

        /// <summary>
        /// Free-text medication rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_FreeTextMedicationEntity", Storage = "_FreeTextMedicationEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<FreeTextMedicationEntity> FreeTextMedicationEntities
        {
            get { return this._FreeTextMedicationEntities; }
            set { this._FreeTextMedicationEntities.Assign(value); }
        }

        /// <summary>
        /// Helfo application rows matched on DeletedBy, not on a user key.
        /// </summary>
        [Association(Name = "UserEntity_HelfoApplicationEntity", Storage = "_HelfoApplicationEntities", ThisKey = "Id", OtherKey = "DeletedBy")]
        public EntitySet<HelfoApplicationEntity> HelfoApplicationEntities
        {
            get { return this._HelfoApplicationEntities; }
            set { this._HelfoApplicationEntities.Assign(value); }
        }

        /// <summary>
        /// HelseId patient token rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_HelseIdPatientTokenEntity", Storage = "_HelseIdPatientTokenEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<HelseIdPatientTokenEntity> HelseIdPatientTokenEntities
        {
            get { return this._HelseIdPatientTokenEntities; }
            set { this._HelseIdPatientTokenEntities.Assign(value); }
        }

        /// <summary>
        /// Interaction-treatments-handled rows matched on HandledBy.
        /// </summary>
        [Association(Name = "UserEntity_InteractionTreatmentsHandledEntity", Storage = "_InteractionTreatmentsHandledEntities", ThisKey = "Id", OtherKey = "HandledBy")]
        public EntitySet<InteractionTreatmentsHandledEntity> InteractionTreatmentsHandledEntities
        {
            get { return this._InteractionTreatmentsHandledEntities; }
            set { this._InteractionTreatmentsHandledEntities.Assign(value); }
        }

        /// <summary>
        /// Interactions-handled rows matched on HandledBy.
        /// </summary>
        [Association(Name = "UserEntity_InteractionsHandledEntity", Storage = "_InteractionsHandledEntities", ThisKey = "Id", OtherKey = "HandledBy")]
        public EntitySet<InteractionsHandledEntity> InteractionsHandledEntities
        {
            get { return this._InteractionsHandledEntities; }
            set { this._InteractionsHandledEntities.Assign(value); }
        }

        /// <summary>
        /// Lib comment rows matched on UserId; they link back through User.
        /// </summary>
        [Association(Name = "UserEntity_LibCommentEntity", Storage = "_LibCommentEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<LibCommentEntity> LibCommentEntities
        {
            get { return this._LibCommentEntities; }
            set { this._LibCommentEntities.Assign(value); }
        }

        /// <summary>
        /// Lib comment rows matched on DeletedBy; they link back through UserEntity, the opposite
        /// naming of the cave sets.
        /// </summary>
        [Association(Name = "UserEntity_LibCommentEntity1", Storage = "_LibCommentEntities1", ThisKey = "Id", OtherKey = "DeletedBy")]
        public EntitySet<LibCommentEntity> LibCommentEntities1
        {
            get { return this._LibCommentEntities1; }
            set { this._LibCommentEntities1.Assign(value); }
        }

        /// <summary>
        /// Lib removal rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_LibRemovalEntity", Storage = "_LibRemovalEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<LibRemovalEntity> LibRemovalEntities
        {
            get { return this._LibRemovalEntities; }
            set { this._LibRemovalEntities.Assign(value); }
        }

        /// <summary>
        /// M96 session rows matched on CreatedBy.
        /// </summary>
        [Association(Name = "UserEntity_M96SessionEntity", Storage = "_M96SessionEntities", ThisKey = "Id", OtherKey = "CreatedBy")]
        public EntitySet<M96SessionEntity> M96SessionEntities
        {
            get { return this._M96SessionEntities; }
            set { this._M96SessionEntities.Assign(value); }
        }

        /// <summary>
        /// Medication review rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_MedicationReviewEntity", Storage = "_MedicationReviewEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<MedicationReviewEntity> MedicationReviewEntities
        {
            get { return this._MedicationReviewEntities; }
            set { this._MedicationReviewEntities.Assign(value); }
        }

        /// <summary>
        /// Patient consent rows matched on RegisteredBy.
        /// </summary>
        [Association(Name = "UserEntity_PatientConsentEntity", Storage = "_PatientConsentEntities", ThisKey = "Id", OtherKey = "RegisteredBy")]
        public EntitySet<PatientConsentEntity> PatientConsentEntities
        {
            get { return this._PatientConsentEntities; }
            set { this._PatientConsentEntities.Assign(value); }
        }

        /// <summary>
        /// Discharge rows whose CanceledBy holds this Id; they link back through
        /// UserEntityCanceledBy.
        /// </summary>
        [Association(Name = "UserEntity_PatientDischargeEntity", Storage = "_PatientDischargeEntities", ThisKey = "Id", OtherKey = "CanceledBy")]
        public EntitySet<PatientDischargeEntity> PatientDischargeEntities
        {
            get { return this._PatientDischargeEntities; }
            set { this._PatientDischargeEntities.Assign(value); }
        }

        /// <summary>
        /// Discharge rows whose LastOpenedBy holds this Id; they link back through
        /// UserEntityLastOpenedBy.
        /// </summary>
        [Association(Name = "UserEntity_PatientDischargeEntity1", Storage = "_PatientDischargeEntities1", ThisKey = "Id", OtherKey = "LastOpenedBy")]
        public EntitySet<PatientDischargeEntity> PatientDischargeEntities1
        {
            get { return this._PatientDischargeEntities1; }
            set { this._PatientDischargeEntities1.Assign(value); }
        }

        /// <summary>
        /// Discharge rows whose SentBy holds this Id; they link back through UserEntitySentBy.
        /// </summary>
        [Association(Name = "UserEntity_PatientDischargeEntity2", Storage = "_PatientDischargeEntities2", ThisKey = "Id", OtherKey = "SentBy")]
        public EntitySet<PatientDischargeEntity> PatientDischargeEntities2
        {
            get { return this._PatientDischargeEntities2; }
            set { this._PatientDischargeEntities2.Assign(value); }
        }

        /// <summary>
        /// Patient message rows matched on SeenBy.
        /// </summary>
        [Association(Name = "UserEntity_PatientMessageEntity", Storage = "_PatientMessageEntities", ThisKey = "Id", OtherKey = "SeenBy")]
        public EntitySet<PatientMessageEntity> PatientMessageEntities
        {
            get { return this._PatientMessageEntities; }
            set { this._PatientMessageEntities.Assign(value); }
        }

        /// <summary>
        /// Preparation rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_PreparationEntity", Storage = "_PreparationEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<PreparationEntity> PreparationEntities
        {
            get { return this._PreparationEntities; }
            set { this._PreparationEntities.Assign(value); }
        }

        /// <summary>
        /// Audit subject rows matched on SourceUser.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionAuditSubjectEntity", Storage = "_PrescriptionAuditSubjectEntities", ThisKey = "Id", OtherKey = "SourceUser")]
        public EntitySet<PrescriptionAuditSubjectEntity> PrescriptionAuditSubjectEntities
        {
            get { return this._PrescriptionAuditSubjectEntities; }
            set { this._PrescriptionAuditSubjectEntities.Assign(value); }
        }

        /// <summary>
        /// Audit trail rows matched on the column named User.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionAuditTrailEntity", Storage = "_PrescriptionAuditTrailEntities", ThisKey = "Id", OtherKey = "User")]
        public EntitySet<PrescriptionAuditTrailEntity> PrescriptionAuditTrailEntities
        {
            get { return this._PrescriptionAuditTrailEntities; }
            set { this._PrescriptionAuditTrailEntities.Assign(value); }
        }

        /// <summary>
        /// Prescription draft rows matched on RequestedBy.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionDraftEntity", Storage = "_PrescriptionDraftEntities", ThisKey = "Id", OtherKey = "RequestedBy")]
        public EntitySet<PrescriptionDraftEntity> PrescriptionDraftEntities
        {
            get { return this._PrescriptionDraftEntities; }
            set { this._PrescriptionDraftEntities.Assign(value); }
        }

        /// <summary>
        /// Prescription rows whose RegisteredBy holds this Id; they link back through User.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionEntity", Storage = "_PrescriptionEntities", ThisKey = "Id", OtherKey = "RegisteredBy")]
        public EntitySet<PrescriptionEntity> PrescriptionEntities
        {
            get { return this._PrescriptionEntities; }
            set { this._PrescriptionEntities.Assign(value); }
        }

        /// <summary>
        /// Prescription rows whose RequestedBy holds this Id; they link back through User1.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionEntity1", Storage = "_PrescriptionEntities1", ThisKey = "Id", OtherKey = "RequestedBy")]
        public EntitySet<PrescriptionEntity> PrescriptionEntities1
        {
            get { return this._PrescriptionEntities1; }
            set { this._PrescriptionEntities1.Assign(value); }
        }

        /// <summary>
        /// Prescription rows whose DeletedBy holds this Id; they link back through UserEntity.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionEntity2", Storage = "_PrescriptionEntities2", ThisKey = "Id", OtherKey = "DeletedBy")]
        public EntitySet<PrescriptionEntity> PrescriptionEntities2
        {
            get { return this._PrescriptionEntities2; }
            set { this._PrescriptionEntities2.Assign(value); }
        }

        /// <summary>
        /// Protocol rows whose CreatedBy holds this Id; they link back through User.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionProtocolEntity", Storage = "_PrescriptionProtocolEntities", ThisKey = "Id", OtherKey = "CreatedBy")]
        public EntitySet<PrescriptionProtocolEntity> PrescriptionProtocolEntities
        {
            get { return this._PrescriptionProtocolEntities; }
            set { this._PrescriptionProtocolEntities.Assign(value); }
        }

        /// <summary>
        /// Protocol rows whose UserId holds this Id; they link back through UserEntity.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionProtocolEntity1", Storage = "_PrescriptionProtocolEntities1", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<PrescriptionProtocolEntity> PrescriptionProtocolEntities1
        {
            get { return this._PrescriptionProtocolEntities1; }
            set { this._PrescriptionProtocolEntities1.Assign(value); }
        }

        /// <summary>
        /// Prescription template rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionTemplateEntity", Storage = "_PrescriptionTemplateEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<PrescriptionTemplateEntity> PrescriptionTemplateEntities
        {
            get { return this._PrescriptionTemplateEntities; }
            set { this._PrescriptionTemplateEntities.Assign(value); }
        }

        /// <summary>
        /// Version rows whose ApprovedBy holds this Id; they link back through
        /// UserEntityApprovedBy.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionVersionEntity", Storage = "_PrescriptionVersionEntities", ThisKey = "Id", OtherKey = "ApprovedBy")]
        public EntitySet<PrescriptionVersionEntity> PrescriptionVersionEntities
        {
            get { return this._PrescriptionVersionEntities; }
            set { this._PrescriptionVersionEntities.Assign(value); }
        }

        /// <summary>
        /// Version rows whose CreatedBy holds this Id; they link back through UserEntityCreatedBy.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionVersionEntity1", Storage = "_PrescriptionVersionEntities1", ThisKey = "Id", OtherKey = "CreatedBy")]
        public EntitySet<PrescriptionVersionEntity> PrescriptionVersionEntities1
        {
            get { return this._PrescriptionVersionEntities1; }
            set { this._PrescriptionVersionEntities1.Assign(value); }
        }

        /// <summary>
        /// Version rows whose LastEditedBy holds this Id; they link back through
        /// UserEntityLastEditedBy.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionVersionEntity2", Storage = "_PrescriptionVersionEntities2", ThisKey = "Id", OtherKey = "LastEditedBy")]
        public EntitySet<PrescriptionVersionEntity> PrescriptionVersionEntities2
        {
            get { return this._PrescriptionVersionEntities2; }
            set { this._PrescriptionVersionEntities2.Assign(value); }
        }

        /// <summary>
        /// Version rows whose PreviousDraftCreatedBy holds this Id; they link back through
        /// UserEntityPreviousDraftCreatedBy.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionVersionEntity3", Storage = "_PrescriptionVersionEntities3", ThisKey = "Id", OtherKey = "PreviousDraftCreatedBy")]
        public EntitySet<PrescriptionVersionEntity> PrescriptionVersionEntities3
        {
            get { return this._PrescriptionVersionEntities3; }
            set { this._PrescriptionVersionEntities3.Assign(value); }
        }

        /// <summary>
        /// Version rows whose RecallRequestedBy holds this Id; they link back through
        /// UserEntityRecallRequestedBy.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionVersionEntity4", Storage = "_PrescriptionVersionEntities4", ThisKey = "Id", OtherKey = "RecallRequestedBy")]
        public EntitySet<PrescriptionVersionEntity> PrescriptionVersionEntities4
        {
            get { return this._PrescriptionVersionEntities4; }
            set { this._PrescriptionVersionEntities4.Assign(value); }
        }

        /// <summary>
        /// Version rows whose TreatmentStoppedByUserId holds this Id; they link back through
        /// UserEntityTreatmentStoppedBy.
        /// </summary>
        [Association(Name = "UserEntity_PrescriptionVersionEntity5", Storage = "_PrescriptionVersionEntities5", ThisKey = "Id", OtherKey = "TreatmentStoppedByUserId")]
        public EntitySet<PrescriptionVersionEntity> PrescriptionVersionEntities5
        {
            get { return this._PrescriptionVersionEntities5; }
            set { this._PrescriptionVersionEntities5.Assign(value); }
        }

        /// <summary>
        /// Printer configuration rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_PrinterConfigurationEntity", Storage = "_PrinterConfigurationEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<PrinterConfigurationEntity> PrinterConfigurationEntities
        {
            get { return this._PrinterConfigurationEntities; }
            set { this._PrinterConfigurationEntities.Assign(value); }
        }

        /// <summary>
        /// Printout log rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_PrintoutLogEntity", Storage = "_PrintoutLogEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<PrintoutLogEntity> PrintoutLogEntities
        {
            get { return this._PrintoutLogEntities; }
            set { this._PrintoutLogEntities.Assign(value); }
        }

        /// <summary>
        /// Signing queue rows matched on RegisteredBy.
        /// </summary>
        [Association(Name = "UserEntity_SigningQueue", Storage = "_SigningQueueEntities", ThisKey = "Id", OtherKey = "RegisteredBy")]
        public EntitySet<SigningQueueEntity> SigningQueueEntities
        {
            get { return this._SigningQueueEntities; }
            set { this._SigningQueueEntities.Assign(value); }
        }

        /// <summary>
        /// Certificate rows whose UserId holds this Id; the certificate's UserEntity setter
        /// maintains this set from the other side.
        /// </summary>
        [Association(Name = "UserEntity_UserCertificateEntity", Storage = "_UserCertificateEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<UserCertificateEntity> UserCertificateEntities
        {
            get { return this._UserCertificateEntities; }
            set { this._UserCertificateEntities.Assign(value); }
        }

        /// <summary>
        /// Discarded-warning rows whose UserId holds this Id; UserDiscardedWarningEntity.UserEntity
        /// maintains this set from the other side.
        /// </summary>
        [Association(Name = "UserEntity_UserDiscardedWarningEntity", Storage = "_UserDiscardedWarningEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<UserDiscardedWarningEntity> UserDiscardedWarningEntities
        {
            get { return this._UserDiscardedWarningEntities; }
            set { this._UserDiscardedWarningEntities.Assign(value); }
        }

        /// <summary>
        /// Mail message rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_UserMailMessageEntity", Storage = "_UserMailMessageEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<UserMailMessageEntity> UserMailMessageEntities
        {
            get { return this._UserMailMessageEntities; }
            set { this._UserMailMessageEntities.Assign(value); }
        }

        /// <summary>
        /// Medicine search preference rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_UserMedicineSearchPreferenceEntity", Storage = "_UserMedicineSearchPreferenceEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<UserMedicineSearchPreferenceEntity> UserMedicineSearchPreferenceEntities
        {
            get { return this._UserMedicineSearchPreferenceEntities; }
            set { this._UserMedicineSearchPreferenceEntities.Assign(value); }
        }

        /// <summary>
        /// Preference rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_UserPreferenceEntity", Storage = "_UserPreferenceEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<UserPreferenceEntity> UserPreferenceEntities
        {
            get { return this._UserPreferenceEntities; }
            set { this._UserPreferenceEntities.Assign(value); }
        }

        /// <summary>
        /// Privilege rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_UserPrivilegeEntity", Storage = "_UserPrivilegeEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<UserPrivilegeEntity> UserPrivilegeEntities
        {
            get { return this._UserPrivilegeEntities; }
            set { this._UserPrivilegeEntities.Assign(value); }
        }

        /// <summary>
        /// Report privilege rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_UserReportPrivilegeEntity", Storage = "_UserReportPrivilegeEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<UserReportPrivilegeEntity> UserReportPrivilegeEntities
        {
            get { return this._UserReportPrivilegeEntities; }
            set { this._UserReportPrivilegeEntities.Assign(value); }
        }

        /// <summary>
        /// Role rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_UserRoleEntity", Storage = "_UserRoleEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<UserRoleEntity> UserRoleEntities
        {
            get { return this._UserRoleEntities; }
            set { this._UserRoleEntities.Assign(value); }
        }

        /// <summary>
        /// Speciality rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_UserSpecialityEntity", Storage = "_UserSpecialityEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<UserSpecialityEntity> UserSpecialityEntities
        {
            get { return this._UserSpecialityEntities; }
            set { this._UserSpecialityEntities.Assign(value); }
        }

        /// <summary>
        /// Vib confirmation rows whose UserId holds this Id.
        /// </summary>
        [Association(Name = "UserEntity_VibConfirmationEntity", Storage = "_VibConfirmationEntities", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<VibConfirmationEntity> VibConfirmationEntities
        {
            get { return this._VibConfirmationEntities; }
            set { this._VibConfirmationEntities.Assign(value); }
        }

        /// <summary>
        /// Runs when a cave is added to CaveEntities. The user's changing notice goes out first,
        /// then the cave's User reference is pointed here, matching the DeletedBy key of this set.
        /// </summary>
        private void attach_CaveEntities(CaveEntity entity)
        {
            this.SendPropertyChanging();
            entity.User = this;
        }

        /// <summary>
        /// Runs when a cave leaves the set; it nulls the same reference its attach partner set, so
        /// each pair must name the same child property.
        /// </summary>
        private void detach_CaveEntities(CaveEntity entity)
        {
            this.SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Uses User1, the reference paired with UpdatedBy, not User.
        /// </summary>
        private void attach_CaveEntities1(CaveEntity entity)
        {
            this.SendPropertyChanging();
            entity.User1 = this;
        }

        private void detach_CaveEntities1(CaveEntity entity)
        {
            this.SendPropertyChanging();
            entity.User1 = null;
        }

        /// <summary>
        /// Uses UserEntity, the reference paired with RegisteredBy.
        /// </summary>
        private void attach_CaveEntities2(CaveEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_CaveEntities2(CaveEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// The same notify-then-relink step as the other attach methods, applied to a cave-handled
        /// row's UserEntity.
        /// </summary>
        private void attach_CaveHandledEntities(CaveHandledEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_CaveHandledEntities(CaveHandledEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_DoubleMedicationsHandledEntities(DoubleMedicationsHandledEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_DoubleMedicationsHandledEntities(DoubleMedicationsHandledEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_FreeTextMedicationEntities(FreeTextMedicationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_FreeTextMedicationEntities(FreeTextMedicationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_HelfoApplicationEntities(HelfoApplicationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_HelfoApplicationEntities(HelfoApplicationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_HelseIdPatientTokenEntities(HelseIdPatientTokenEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_HelseIdPatientTokenEntities(HelseIdPatientTokenEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_InteractionTreatmentsHandledEntities(InteractionTreatmentsHandledEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_InteractionTreatmentsHandledEntities(InteractionTreatmentsHandledEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_InteractionsHandledEntities(InteractionsHandledEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_InteractionsHandledEntities(InteractionsHandledEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// Lib comments matched on UserId link through User here, while the DeletedBy set below
        /// uses UserEntity.
        /// </summary>
        private void attach_LibCommentEntities(LibCommentEntity entity)
        {
            this.SendPropertyChanging();
            entity.User = this;
        }

        private void detach_LibCommentEntities(LibCommentEntity entity)
        {
            this.SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Paired with LibCommentEntities1, the DeletedBy set.
        /// </summary>
        private void attach_LibCommentEntities1(LibCommentEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_LibCommentEntities1(LibCommentEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_LibRemovalEntities(LibRemovalEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_LibRemovalEntities(LibRemovalEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_M96SessionEntities(M96SessionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_M96SessionEntities(M96SessionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_MedicationReviewEntities(MedicationReviewEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_MedicationReviewEntities(MedicationReviewEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_PatientConsentEntities(PatientConsentEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PatientConsentEntities(PatientConsentEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// Discharge rows have one reference per user column; this pair uses the CanceledBy one.
        /// </summary>
        private void attach_PatientDischargeEntities(PatientDischargeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityCanceledBy = this;
        }

        private void detach_PatientDischargeEntities(PatientDischargeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityCanceledBy = null;
        }

        /// <summary>
        /// Paired with LastOpenedBy through UserEntityLastOpenedBy.
        /// </summary>
        private void attach_PatientDischargeEntities1(PatientDischargeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityLastOpenedBy = this;
        }

        private void detach_PatientDischargeEntities1(PatientDischargeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityLastOpenedBy = null;
        }

        /// <summary>
        /// Paired with SentBy through UserEntitySentBy.
        /// </summary>
        private void attach_PatientDischargeEntities2(PatientDischargeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntitySentBy = this;
        }

        private void detach_PatientDischargeEntities2(PatientDischargeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntitySentBy = null;
        }

        private void attach_PatientMessageEntities(PatientMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PatientMessageEntities(PatientMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_PreparationEntities(PreparationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PreparationEntities(PreparationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_PrescriptionAuditSubjectEntities(PrescriptionAuditSubjectEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PrescriptionAuditSubjectEntities(PrescriptionAuditSubjectEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_PrescriptionAuditTrailEntities(PrescriptionAuditTrailEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PrescriptionAuditTrailEntities(PrescriptionAuditTrailEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_PrescriptionDraftEntities(PrescriptionDraftEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PrescriptionDraftEntities(PrescriptionDraftEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// Prescriptions matched on RegisteredBy link through User.
        /// </summary>
        private void attach_PrescriptionEntities(PrescriptionEntity entity)
        {
            this.SendPropertyChanging();
            entity.User = this;
        }

        private void detach_PrescriptionEntities(PrescriptionEntity entity)
        {
            this.SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Prescriptions matched on RequestedBy link through User1.
        /// </summary>
        private void attach_PrescriptionEntities1(PrescriptionEntity entity)
        {
            this.SendPropertyChanging();
            entity.User1 = this;
        }

        private void detach_PrescriptionEntities1(PrescriptionEntity entity)
        {
            this.SendPropertyChanging();
            entity.User1 = null;
        }

        /// <summary>
        /// Prescriptions matched on DeletedBy link through UserEntity.
        /// </summary>
        private void attach_PrescriptionEntities2(PrescriptionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PrescriptionEntities2(PrescriptionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// Protocols matched on CreatedBy link through User.
        /// </summary>
        private void attach_PrescriptionProtocolEntities(PrescriptionProtocolEntity entity)
        {
            this.SendPropertyChanging();
            entity.User = this;
        }

        private void detach_PrescriptionProtocolEntities(PrescriptionProtocolEntity entity)
        {
            this.SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Protocols matched on UserId link through UserEntity.
        /// </summary>
        private void attach_PrescriptionProtocolEntities1(PrescriptionProtocolEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PrescriptionProtocolEntities1(PrescriptionProtocolEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_PrescriptionTemplateEntities(PrescriptionTemplateEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PrescriptionTemplateEntities(PrescriptionTemplateEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// Each of the six version pairs sets its own named reference; this one sets the approver.
        /// </summary>
        private void attach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityApprovedBy = this;
        }

        private void detach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityApprovedBy = null;
        }

        /// <summary>
        /// Sets the creator reference for the CreatedBy set.
        /// </summary>
        private void attach_PrescriptionVersionEntities1(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityCreatedBy = this;
        }

        private void detach_PrescriptionVersionEntities1(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityCreatedBy = null;
        }

        /// <summary>
        /// Sets the last-editor reference for the LastEditedBy set.
        /// </summary>
        private void attach_PrescriptionVersionEntities2(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityLastEditedBy = this;
        }

        private void detach_PrescriptionVersionEntities2(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityLastEditedBy = null;
        }

        /// <summary>
        /// Sets the reference for PreviousDraftCreatedBy.
        /// </summary>
        private void attach_PrescriptionVersionEntities3(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityPreviousDraftCreatedBy = this;
        }

        private void detach_PrescriptionVersionEntities3(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityPreviousDraftCreatedBy = null;
        }

        /// <summary>
        /// Sets the reference for RecallRequestedBy.
        /// </summary>
        private void attach_PrescriptionVersionEntities4(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityRecallRequestedBy = this;
        }

        private void detach_PrescriptionVersionEntities4(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityRecallRequestedBy = null;
        }

        /// <summary>
        /// Sets the reference matched by the TreatmentStoppedByUserId column.
        /// </summary>
        private void attach_PrescriptionVersionEntities5(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityTreatmentStoppedBy = this;
        }

        private void detach_PrescriptionVersionEntities5(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntityTreatmentStoppedBy = null;
        }

        private void attach_PrinterConfigurationEntities(PrinterConfigurationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PrinterConfigurationEntities(PrinterConfigurationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_PrintoutLogEntities(PrintoutLogEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_PrintoutLogEntities(PrintoutLogEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// Signing queue rows link back through UserEntity, paired with RegisteredBy.
        /// </summary>
        private void attach_SigningQueueEntities(SigningQueueEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_SigningQueueEntities(SigningQueueEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// Hands the link to UserCertificateEntity.UserEntity. That setter takes the certificate
        /// out of a previous user's set and copies this user's Id into its UserId; if the
        /// certificate already points here, it changes nothing.
        /// </summary>
        private void attach_UserCertificateEntities(UserCertificateEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        /// <summary>
        /// The certificate's setter clears its reference and resets its UserId to Guid.Empty.
        /// </summary>
        private void detach_UserCertificateEntities(UserCertificateEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// Hands the link to UserDiscardedWarningEntity.UserEntity, which copies this Id into the
        /// row's UserId.
        /// </summary>
        private void attach_UserDiscardedWarningEntities(UserDiscardedWarningEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        /// <summary>
        /// The row's setter clears its reference and leaves its UserId at Guid.Empty.
        /// </summary>
        private void detach_UserDiscardedWarningEntities(UserDiscardedWarningEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_UserMailMessageEntities(UserMailMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_UserMailMessageEntities(UserMailMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_UserMedicineSearchPreferenceEntities(UserMedicineSearchPreferenceEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_UserMedicineSearchPreferenceEntities(UserMedicineSearchPreferenceEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_UserPreferenceEntities(UserPreferenceEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_UserPreferenceEntities(UserPreferenceEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_UserPrivilegeEntities(UserPrivilegeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_UserPrivilegeEntities(UserPrivilegeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_UserReportPrivilegeEntities(UserReportPrivilegeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_UserReportPrivilegeEntities(UserReportPrivilegeEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_UserRoleEntities(UserRoleEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_UserRoleEntities(UserRoleEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        private void attach_UserSpecialityEntities(UserSpecialityEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        private void detach_UserSpecialityEntities(UserSpecialityEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// The last attach method; every attach method follows the same notify-then-relink step.
        /// </summary>
        private void attach_VibConfirmationEntities(VibConfirmationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = this;
        }

        /// <summary>
        /// Clears the Vib confirmation's UserEntity reference after the user's changing notice.
        /// </summary>
        private void detach_VibConfirmationEntities(VibConfirmationEntity entity)
        {
            this.SendPropertyChanging();
            entity.UserEntity = null;
        }

        /// <summary>
        /// Called by every scalar setter and by every attach and detach method, always before the
        /// change, so overriding it affects both kinds of change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// A new PropertyChangedEventArgs per call, carrying the property's name; it is raised only
        /// after the field is stored.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
