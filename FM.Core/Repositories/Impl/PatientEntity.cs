/*
 * Holds one dbo.Patients row as a LINQ to SQL entity: scalar columns, one-to-many collections
 * joined on the patient's Id, many-to-one references for doctors, pharmacy and PLO info, and
 * one-to-one references keyed on the other side. Scalar setters notify only on a real change.
 * Collections keep children's back references in step through callbacks wired in the constructor.
 * Reference setters update their EntityRef, the other side's collection or reference, and any
 * local key. Foreign-key Guid properties refuse changes once their reference is loaded or
 * assigned, so from then on only the reference property changes the link.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.Patients. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.Patients")]
    public partial class PatientEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every patient and reused for each PropertyChanging raise, so notifying before
        /// a write allocates nothing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// The association setters write the foreign-key fields among these directly, bypassing the
        /// guarded key properties.
        /// </summary>
        private Guid _Id;
        private DateTime? _DateOfBirth;
        private string _FamilyName;
        private string _GivenName;
        private string _MiddleName;
        private string _Gender;
        private string _Nationality;
        private bool? _Frikort;
        private bool _HasUnstructuredHistory;
        private string _EpjPatientHash;
        /// <summary>
        /// A bare nullable key with no EntityRef, so setting it neither loads nor checks a related
        /// row and is never blocked.
        /// </summary>
        private Guid? _ShipmentLocationId;
        private bool? _MDRegistrationAnswered;
        private string _AgreementLevel;
        private Guid? _LastRegisteredFastlegeId;
        private bool? _ExcludeFromMedicationReview;
        private bool? _PllRegistered;
        /// <summary>
        /// Key of the current multidose doctor, kept in step with _MultidoseDoctorEntity. The
        /// MultidoseDoctorEntity setter writes this field itself, and the MultidoseDoctorId setter
        /// refuses a change once that reference is loaded or assigned.
        /// </summary>
        private Guid? _MultidoseDoctorId;
        /// <summary>
        /// Key of the previous multidose doctor. It points at the same kind of row as
        /// _MultidoseDoctorId but through its own association, so the two links are independent and
        /// may even name the same doctor.
        /// </summary>
        private Guid? _PreviousMultidoseDoctorId;
        private Guid? _MultidosePharmacyId;
        /// <summary>
        /// Key for the PatientPloInfoEntity reference, guarded and written the same way as the
        /// doctor and pharmacy keys.
        /// </summary>
        private Guid? _PatientPloInfoId;
        private DateTime? _AdmissionDateTime;
        private Guid? _AdmissionInstitutionId;
        private string _AdmissionOrganization;
        private string _AdmissionOrganizationReshId;
        private DateTime? _LastReceivedAdmissionDateTime;
        private DateTime? _Bestillingsfrist;
        private DateTime? _FirstDose;
        private DateTime? _LastDose;
        private DateTime? _LastKjLookup;
        private DateTime? _LastKjLookupFromDate;
        private DateTime? _LastM95Time;
        private DateTime? _LastLimitedM95Time;
        private Guid? _LastLookupDoneByUser;
        private DateTime? _LastReceivedM253;
        private bool? _LastRfLookupWithM251;
        private bool? _LastRfLookupWithM252;
        private bool? _PermissionToReceiveM8;
        private DateTime? _PermissionToReceiveM8Date;
        private DateTime? _PlannedMedicationReview;
        private bool? _HasPlannedNextReview;
        private Guid? _MergedPatientId;
        private DateTime? _MergeDate;
        private string _RefToParent;
        /// <summary>
        /// One-to-many collections, each built in the constructor with attach and detach callbacks
        /// and never replaced afterwards; the public setters copy into them with Assign.
        /// </summary>
        private EntitySet<CaveEntity> _CaveEntities;
        private EntitySet<HelfoApplicationEntity> _HelfoApplicationEntities;
        private EntitySet<HelseIdPatientTokenEntity> _HelseIdPatientTokenEntities;
        private EntitySet<M25DuplicatePrescriptionEntity> _M25DuplicatePrescriptionEntities;
        private EntitySet<M25LogEntity> _M25LogEntities;
        private EntitySet<M25MessageEntity> _M25MessageEntities;
        private EntitySet<M96SessionEntity> _M96SessionEntities;
        private EntitySet<MedicationReviewEntity> _MedicationReviewEntities;
        /// <summary>
        /// A default EntityRef has HasLoadedOrAssignedValue false until a value is loaded or
        /// assigned. The key setters and the reference setters both test that flag.
        /// </summary>
        private EntityRef<MultidoseDoctorEntity> _MultidoseDoctorEntity;
        private EntityRef<MultidosePharmacyEntity> _MultidosePharmacyEntity;
        private EntitySet<PatientAddressEntity> _PatientAddressEntities;
        private EntitySet<PatientConsentEntity> _PatientConsentEntities;
        private EntitySet<PatientDeliveryRequestCommentEntity> _PatientDeliveryRequestCommentEntities;
        private EntitySet<PatientDischargeEntity> _PatientDischargeEntities;
        /// <summary>
        /// One-to-one reference mapped with IsForeignKey = false. The PatientId key column sits on
        /// PatientEEAInfoEntity, so the patient holds no key field for it.
        /// </summary>
        private EntityRef<PatientEEAInfoEntity> _PatientEEAInfoEntity;
        private EntitySet<PatientIdentEntity> _PatientIdentEntities;
        private EntitySet<PatientMessageEntity> _PatientMessageEntities;
        private EntitySet<PatientPendingActionEntity> _PatientPendingActionEntities;
        private EntityRef<PatientPloInfoEntity> _PatientPloInfoEntity;
        private EntitySet<PatientRateRecordEntity> _PatientRateRecordEntities;
        private EntitySet<PatientResponsibleDoctorEntity> _PatientResponsibleDoctorEntities;
        private EntitySet<PatientTelecomAddressEntity> _PatientTelecomAddressEntities;
        /// <summary>
        /// Same one-to-one shape as _PatientEEAInfoEntity, towards PendingActionsEntity; the
        /// property exposing it is named PendingActionEntity.
        /// </summary>
        private EntityRef<PendingActionsEntity> _PendingActionEntity;
        private EntitySet<PrescriptionAuditTrailEntity> _PrescriptionAuditTrailEntities;
        private EntitySet<PrescriptionDraftEntity> _PrescriptionDraftEntities;
        /// <summary>
        /// Second reference to a MultidoseDoctorEntity, backed by _PreviousMultidoseDoctorId. Its
        /// setter updates the doctor's PatientEntities set, while the current-doctor setter updates
        /// the doctor's Patients set.
        /// </summary>
        private EntityRef<MultidoseDoctorEntity> _PreviousMultidoseDoctorEntity;
        private EntitySet<PrintoutLogEntity> _PrintoutLogEntities;
        private EntitySet<SigningQueueEntity> _SigningQueueEntities;
        private EntitySet<TreatmentEntity> _TreatmentEntities;
        private EntitySet<UserMailMessageEntity> _UserMailMessageEntities;
        private EntitySet<VibConfirmationEntity> _VibConfirmationEntities;

        /// <summary>
        /// Wires every collection to its attach and detach pair. Adding a child to any set, or
        /// removing one, then also sets or clears that child's PatientEntity reference.
        /// </summary>
        public PatientEntity()
        {
            this._CaveEntities = new EntitySet<CaveEntity>(this.attach_CaveEntities, this.detach_CaveEntities);
            this._HelfoApplicationEntities = new EntitySet<HelfoApplicationEntity>(this.attach_HelfoApplicationEntities, this.detach_HelfoApplicationEntities);
            this._HelseIdPatientTokenEntities = new EntitySet<HelseIdPatientTokenEntity>(this.attach_HelseIdPatientTokenEntities, this.detach_HelseIdPatientTokenEntities);
            this._M25DuplicatePrescriptionEntities = new EntitySet<M25DuplicatePrescriptionEntity>(this.attach_M25DuplicatePrescriptionEntities, this.detach_M25DuplicatePrescriptionEntities);
            this._M25LogEntities = new EntitySet<M25LogEntity>(this.attach_M25LogEntities, this.detach_M25LogEntities);
            this._M25MessageEntities = new EntitySet<M25MessageEntity>(this.attach_M25MessageEntities, this.detach_M25MessageEntities);
            this._M96SessionEntities = new EntitySet<M96SessionEntity>(this.attach_M96SessionEntities, this.detach_M96SessionEntities);
            this._MedicationReviewEntities = new EntitySet<MedicationReviewEntity>(this.attach_MedicationReviewEntities, this.detach_MedicationReviewEntities);
            // Assigning default leaves each EntityRef unloaded and unassigned, the same state the
            // field would have anyway. The reference setters' first assignment then always runs
            // their body.
            this._MultidoseDoctorEntity = default(EntityRef<MultidoseDoctorEntity>);
            this._MultidosePharmacyEntity = default(EntityRef<MultidosePharmacyEntity>);
            this._PatientAddressEntities = new EntitySet<PatientAddressEntity>(this.attach_PatientAddressEntities, this.detach_PatientAddressEntities);
            this._PatientConsentEntities = new EntitySet<PatientConsentEntity>(this.attach_PatientConsentEntities, this.detach_PatientConsentEntities);
            this._PatientDeliveryRequestCommentEntities = new EntitySet<PatientDeliveryRequestCommentEntity>(this.attach_PatientDeliveryRequestCommentEntities, this.detach_PatientDeliveryRequestCommentEntities);
            this._PatientDischargeEntities = new EntitySet<PatientDischargeEntity>(this.attach_PatientDischargeEntities, this.detach_PatientDischargeEntities);
            this._PatientEEAInfoEntity = default(EntityRef<PatientEEAInfoEntity>);
            this._PatientIdentEntities = new EntitySet<PatientIdentEntity>(this.attach_PatientIdentEntities, this.detach_PatientIdentEntities);
            this._PatientMessageEntities = new EntitySet<PatientMessageEntity>(this.attach_PatientMessageEntities, this.detach_PatientMessageEntities);
            this._PatientPendingActionEntities = new EntitySet<PatientPendingActionEntity>(this.attach_PatientPendingActionEntities, this.detach_PatientPendingActionEntities);
            this._PatientPloInfoEntity = default(EntityRef<PatientPloInfoEntity>);
            this._PatientRateRecordEntities = new EntitySet<PatientRateRecordEntity>(this.attach_PatientRateRecordEntities, this.detach_PatientRateRecordEntities);
            this._PatientResponsibleDoctorEntities = new EntitySet<PatientResponsibleDoctorEntity>(this.attach_PatientResponsibleDoctorEntities, this.detach_PatientResponsibleDoctorEntities);
            this._PatientTelecomAddressEntities = new EntitySet<PatientTelecomAddressEntity>(this.attach_PatientTelecomAddressEntities, this.detach_PatientTelecomAddressEntities);
            this._PendingActionEntity = default(EntityRef<PendingActionsEntity>);
            this._PrescriptionAuditTrailEntities = new EntitySet<PrescriptionAuditTrailEntity>(this.attach_PrescriptionAuditTrailEntities, this.detach_PrescriptionAuditTrailEntities);
            this._PrescriptionDraftEntities = new EntitySet<PrescriptionDraftEntity>(this.attach_PrescriptionDraftEntities, this.detach_PrescriptionDraftEntities);
            this._PreviousMultidoseDoctorEntity = default(EntityRef<MultidoseDoctorEntity>);
            this._PrintoutLogEntities = new EntitySet<PrintoutLogEntity>(this.attach_PrintoutLogEntities, this.detach_PrintoutLogEntities);
            this._SigningQueueEntities = new EntitySet<SigningQueueEntity>(this.attach_SigningQueueEntities, this.detach_SigningQueueEntities);
            this._TreatmentEntities = new EntitySet<TreatmentEntity>(this.attach_TreatmentEntities, this.detach_TreatmentEntities);
            this._UserMailMessageEntities = new EntitySet<UserMailMessageEntity>(this.attach_UserMailMessageEntities, this.detach_UserMailMessageEntities);
            this._VibConfirmationEntities = new EntitySet<VibConfirmationEntity>(this.attach_VibConfirmationEntities, this.detach_VibConfirmationEntities);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Primary key, and the ThisKey of every one-to-many and one-to-one association here. LINQ
        /// to SQL rejects a change to the identity member of an attached entity, so set it before
        /// the patient is inserted or attached.
        /// </summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get { return this._Id; }
            set
            {
                // Re-assigning the stored value raises neither event, so the row is not marked as
                // changed. Every scalar setter below uses the same guard.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Nullable datetime; lifted != treats two nulls as equal, so assigning null when null is
        /// stored raises nothing.
        /// </summary>
        [Column(Storage = "_DateOfBirth", DbType = "DateTime")]
        public DateTime? DateOfBirth
        {
            get { return this._DateOfBirth; }
            set
            {
                if (this._DateOfBirth != value)
                {
                    this.SendPropertyChanging();
                    this._DateOfBirth = value;
                    this.SendPropertyChanged("DateOfBirth");
                }
            }
        }

        /// <summary>
        /// Name parts are nullable NVarChar(MAX) strings. String != compares contents, so assigning
        /// an equal string held in another instance is not a change.
        /// </summary>
        [Column(Storage = "_FamilyName", DbType = "NVarChar(MAX)")]
        public string FamilyName
        {
            get { return this._FamilyName; }
            set
            {
                if (this._FamilyName != value)
                {
                    this.SendPropertyChanging();
                    this._FamilyName = value;
                    this.SendPropertyChanged("FamilyName");
                }
            }
        }

        [Column(Storage = "_GivenName", DbType = "NVarChar(MAX)")]
        public string GivenName
        {
            get { return this._GivenName; }
            set
            {
                if (this._GivenName != value)
                {
                    this.SendPropertyChanging();
                    this._GivenName = value;
                    this.SendPropertyChanged("GivenName");
                }
            }
        }

        [Column(Storage = "_MiddleName", DbType = "NVarChar(MAX)")]
        public string MiddleName
        {
            get { return this._MiddleName; }
            set
            {
                if (this._MiddleName != value)
                {
                    this.SendPropertyChanging();
                    this._MiddleName = value;
                    this.SendPropertyChanged("MiddleName");
                }
            }
        }

        [Column(Storage = "_Gender", DbType = "NVarChar(MAX)")]
        public string Gender
        {
            get { return this._Gender; }
            set
            {
                if (this._Gender != value)
                {
                    this.SendPropertyChanging();
                    this._Gender = value;
                    this.SendPropertyChanged("Gender");
                }
            }
        }

        [Column(Storage = "_Nationality", DbType = "NVarChar(MAX)")]
        public string Nationality
        {
            get { return this._Nationality; }
            set
            {
                if (this._Nationality != value)
                {
                    this.SendPropertyChanging();
                    this._Nationality = value;
                    this.SendPropertyChanged("Nationality");
                }
            }
        }

        /// <summary>
        /// Nullable bit with three stored states. Example: assigning null when false is stored
        /// counts as a change and raises both events.
        /// </summary>
        [Column(Storage = "_Frikort", DbType = "Bit")]
        public bool? Frikort
        {
            get { return this._Frikort; }
            set
            {
                if (this._Frikort != value)
                {
                    this.SendPropertyChanging();
                    this._Frikort = value;
                    this.SendPropertyChanged("Frikort");
                }
            }
        }

        /// <summary>
        /// Non-nullable bit, so a new patient is saved with false unless this is set.
        /// </summary>
        [Column(Storage = "_HasUnstructuredHistory", DbType = "Bit NOT NULL")]
        public bool HasUnstructuredHistory
        {
            get { return this._HasUnstructuredHistory; }
            set
            {
                if (this._HasUnstructuredHistory != value)
                {
                    this.SendPropertyChanging();
                    this._HasUnstructuredHistory = value;
                    this.SendPropertyChanged("HasUnstructuredHistory");
                }
            }
        }

        [Column(Storage = "_EpjPatientHash", DbType = "NVarChar(MAX)")]
        public string EpjPatientHash
        {
            get { return this._EpjPatientHash; }
            set
            {
                if (this._EpjPatientHash != value)
                {
                    this.SendPropertyChanging();
                    this._EpjPatientHash = value;
                    this.SendPropertyChanged("EpjPatientHash");
                }
            }
        }

        [Column(Storage = "_ShipmentLocationId", DbType = "UniqueIdentifier")]
        public Guid? ShipmentLocationId
        {
            get { return this._ShipmentLocationId; }
            set
            {
                if (this._ShipmentLocationId != value)
                {
                    this.SendPropertyChanging();
                    this._ShipmentLocationId = value;
                    this.SendPropertyChanged("ShipmentLocationId");
                }
            }
        }

        [Column(Storage = "_MDRegistrationAnswered", DbType = "Bit")]
        public bool? MDRegistrationAnswered
        {
            get { return this._MDRegistrationAnswered; }
            set
            {
                if (this._MDRegistrationAnswered != value)
                {
                    this.SendPropertyChanging();
                    this._MDRegistrationAnswered = value;
                    this.SendPropertyChanged("MDRegistrationAnswered");
                }
            }
        }

        [Column(Storage = "_AgreementLevel", DbType = "NVarChar(MAX)")]
        public string AgreementLevel
        {
            get { return this._AgreementLevel; }
            set
            {
                if (this._AgreementLevel != value)
                {
                    this.SendPropertyChanging();
                    this._AgreementLevel = value;
                    this.SendPropertyChanged("AgreementLevel");
                }
            }
        }

        /// <summary>
        /// Like ShipmentLocationId, a bare nullable Guid with no navigation property here.
        /// </summary>
        [Column(Storage = "_LastRegisteredFastlegeId", DbType = "UniqueIdentifier")]
        public Guid? LastRegisteredFastlegeId
        {
            get { return this._LastRegisteredFastlegeId; }
            set
            {
                if (this._LastRegisteredFastlegeId != value)
                {
                    this.SendPropertyChanging();
                    this._LastRegisteredFastlegeId = value;
                    this.SendPropertyChanged("LastRegisteredFastlegeId");
                }
            }
        }

        [Column(Storage = "_ExcludeFromMedicationReview", DbType = "Bit")]
        public bool? ExcludeFromMedicationReview
        {
            get { return this._ExcludeFromMedicationReview; }
            set
            {
                if (this._ExcludeFromMedicationReview != value)
                {
                    this.SendPropertyChanging();
                    this._ExcludeFromMedicationReview = value;
                    this.SendPropertyChanged("ExcludeFromMedicationReview");
                }
            }
        }

        [Column(Storage = "_PllRegistered", DbType = "Bit")]
        public bool? PllRegistered
        {
            get { return this._PllRegistered; }
            set
            {
                if (this._PllRegistered != value)
                {
                    this.SendPropertyChanging();
                    this._PllRegistered = value;
                    this.SendPropertyChanged("PllRegistered");
                }
            }
        }

        /// <summary>
        /// Foreign key of the MultidoseDoctorEntity association; it may be set freely only while
        /// that reference is still unloaded and unassigned.
        /// </summary>
        [Column(Storage = "_MultidoseDoctorId", DbType = "UniqueIdentifier")]
        public Guid? MultidoseDoctorId
        {
            get { return this._MultidoseDoctorId; }
            set
            {
                if (this._MultidoseDoctorId != value)
                {
                    // Once the reference is loaded or assigned, the key may change only through
                    // MultidoseDoctorEntity, which also moves the patient between doctors'
                    // collections. Example: on a tracked patient, reading MultidoseDoctorEntity
                    // loads it, after which setting MultidoseDoctorId throws. Setting
                    // MultidoseDoctorEntity to another doctor succeeds and writes that doctor's Id
                    // here.
                    if (this._MultidoseDoctorEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._MultidoseDoctorId = value;
                    this.SendPropertyChanged("MultidoseDoctorId");
                }
            }
        }

        [Column(Storage = "_PreviousMultidoseDoctorId", DbType = "UniqueIdentifier")]
        public Guid? PreviousMultidoseDoctorId
        {
            get { return this._PreviousMultidoseDoctorId; }
            set
            {
                if (this._PreviousMultidoseDoctorId != value)
                {
                    // Same guard for the previous doctor: after _PreviousMultidoseDoctorEntity is
                    // loaded or assigned, change the link through PreviousMultidoseDoctorEntity.
                    if (this._PreviousMultidoseDoctorEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._PreviousMultidoseDoctorId = value;
                    this.SendPropertyChanged("PreviousMultidoseDoctorId");
                }
            }
        }

        [Column(Storage = "_MultidosePharmacyId", DbType = "UniqueIdentifier")]
        public Guid? MultidosePharmacyId
        {
            get { return this._MultidosePharmacyId; }
            set
            {
                if (this._MultidosePharmacyId != value)
                {
                    // Same guard against _MultidosePharmacyEntity; the pharmacy link then changes
                    // only through MultidosePharmacyEntity.
                    if (this._MultidosePharmacyEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._MultidosePharmacyId = value;
                    this.SendPropertyChanged("MultidosePharmacyId");
                }
            }
        }

        [Column(Storage = "_PatientPloInfoId", DbType = "UniqueIdentifier")]
        public Guid? PatientPloInfoId
        {
            get { return this._PatientPloInfoId; }
            set
            {
                if (this._PatientPloInfoId != value)
                {
                    // Same guard against _PatientPloInfoEntity, whose setter keeps this key and
                    // the PLO info's PatientEntities set in step.
                    if (this._PatientPloInfoEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._PatientPloInfoId = value;
                    this.SendPropertyChanged("PatientPloInfoId");
                }
            }
        }

        /// <summary>
        /// The admission columns are independent. Setting AdmissionDateTime does not touch
        /// AdmissionInstitutionId, AdmissionOrganization, its ReshId or
        /// LastReceivedAdmissionDateTime, so callers keep them consistent themselves.
        /// </summary>
        [Column(Storage = "_AdmissionDateTime", DbType = "DateTime")]
        public DateTime? AdmissionDateTime
        {
            get { return this._AdmissionDateTime; }
            set
            {
                if (this._AdmissionDateTime != value)
                {
                    this.SendPropertyChanging();
                    this._AdmissionDateTime = value;
                    this.SendPropertyChanged("AdmissionDateTime");
                }
            }
        }

        /// <summary>
        /// Bare nullable Guid with no association, unlike MultidoseDoctorId, so no loaded reference
        /// can block it.
        /// </summary>
        [Column(Storage = "_AdmissionInstitutionId", DbType = "UniqueIdentifier")]
        public Guid? AdmissionInstitutionId
        {
            get { return this._AdmissionInstitutionId; }
            set
            {
                if (this._AdmissionInstitutionId != value)
                {
                    this.SendPropertyChanging();
                    this._AdmissionInstitutionId = value;
                    this.SendPropertyChanged("AdmissionInstitutionId");
                }
            }
        }

        [Column(Storage = "_AdmissionOrganization", DbType = "NVarChar(MAX)")]
        public string AdmissionOrganization
        {
            get { return this._AdmissionOrganization; }
            set
            {
                if (this._AdmissionOrganization != value)
                {
                    this.SendPropertyChanging();
                    this._AdmissionOrganization = value;
                    this.SendPropertyChanged("AdmissionOrganization");
                }
            }
        }

        [Column(Storage = "_AdmissionOrganizationReshId", DbType = "NVarChar(MAX)")]
        public string AdmissionOrganizationReshId
        {
            get { return this._AdmissionOrganizationReshId; }
            set
            {
                if (this._AdmissionOrganizationReshId != value)
                {
                    this.SendPropertyChanging();
                    this._AdmissionOrganizationReshId = value;
                    this.SendPropertyChanged("AdmissionOrganizationReshId");
                }
            }
        }

        [Column(Storage = "_LastReceivedAdmissionDateTime", DbType = "DateTime")]
        public DateTime? LastReceivedAdmissionDateTime
        {
            get { return this._LastReceivedAdmissionDateTime; }
            set
            {
                if (this._LastReceivedAdmissionDateTime != value)
                {
                    this.SendPropertyChanging();
                    this._LastReceivedAdmissionDateTime = value;
                    this.SendPropertyChanged("LastReceivedAdmissionDateTime");
                }
            }
        }

        [Column(Storage = "_Bestillingsfrist", DbType = "DateTime")]
        public DateTime? Bestillingsfrist
        {
            get { return this._Bestillingsfrist; }
            set
            {
                if (this._Bestillingsfrist != value)
                {
                    this.SendPropertyChanging();
                    this._Bestillingsfrist = value;
                    this.SendPropertyChanged("Bestillingsfrist");
                }
            }
        }

        /// <summary>
        /// FirstDose and LastDose are set independently; any ordering between them is left to the
        /// callers.
        /// </summary>
        [Column(Storage = "_FirstDose", DbType = "DateTime")]
        public DateTime? FirstDose
        {
            get { return this._FirstDose; }
            set
            {
                if (this._FirstDose != value)
                {
                    this.SendPropertyChanging();
                    this._FirstDose = value;
                    this.SendPropertyChanged("FirstDose");
                }
            }
        }

        [Column(Storage = "_LastDose", DbType = "DateTime")]
        public DateTime? LastDose
        {
            get { return this._LastDose; }
            set
            {
                if (this._LastDose != value)
                {
                    this.SendPropertyChanging();
                    this._LastDose = value;
                    this.SendPropertyChanged("LastDose");
                }
            }
        }

        /// <summary>
        /// Set on a patient merged into another: the surviving patient's id, and when it was merged
        /// (PatientRepository.MergePatientsDb); the exporters skip such rows.
        /// </summary>
        [Column(Storage = "_MergedPatientId", DbType = "UniqueIdentifier")]
        public Guid? MergedPatientId
        {
            get { return this._MergedPatientId; }
            set
            {
                if (this._MergedPatientId != value)
                {
                    this.SendPropertyChanging();
                    this._MergedPatientId = value;
                    this.SendPropertyChanged("MergedPatientId");
                }
            }
        }

        /// <summary>
        /// Written separately from MergedPatientId; setting one does not set the other.
        /// </summary>
        [Column(Storage = "_MergeDate", DbType = "DateTime")]
        public DateTime? MergeDate
        {
            get { return this._MergeDate; }
            set
            {
                if (this._MergeDate != value)
                {
                    this.SendPropertyChanging();
                    this._MergeDate = value;
                    this.SendPropertyChanged("MergeDate");
                }
            }
        }

        /// <summary>
        /// The RefToParent of the patient's last M25 conversation (PatientRepository.GetRefToParent).
        /// </summary>
        [Column(Storage = "_RefToParent", DbType = "NVarChar(MAX)")]
        public string RefToParent
        {
            get { return this._RefToParent; }
            set
            {
                if (this._RefToParent != value)
                {
                    this.SendPropertyChanging();
                    this._RefToParent = value;
                    this.SendPropertyChanged("RefToParent");
                }
            }
        }

        /// <summary>
        /// The lookup timestamps and flags from here on are plain nullable columns. Each setter
        /// only stores its value and notifies, with no updates to other fields.
        /// </summary>
        [Column(Storage = "_LastKjLookup", DbType = "DateTime")]
        public DateTime? LastKjLookup
        {
            get { return this._LastKjLookup; }
            set
            {
                if (this._LastKjLookup != value)
                {
                    this.SendPropertyChanging();
                    this._LastKjLookup = value;
                    this.SendPropertyChanged("LastKjLookup");
                }
            }
        }

        [Column(Storage = "_LastKjLookupFromDate", DbType = "DateTime")]
        public DateTime? LastKjLookupFromDate
        {
            get { return this._LastKjLookupFromDate; }
            set
            {
                if (this._LastKjLookupFromDate != value)
                {
                    this.SendPropertyChanging();
                    this._LastKjLookupFromDate = value;
                    this.SendPropertyChanged("LastKjLookupFromDate");
                }
            }
        }

        /// <summary>
        /// LastM95Time and LastLimitedM95Time are two separate columns, and setting one leaves the
        /// other as it was.
        /// </summary>
        [Column(Storage = "_LastM95Time", DbType = "DateTime")]
        public DateTime? LastM95Time
        {
            get { return this._LastM95Time; }
            set
            {
                if (this._LastM95Time != value)
                {
                    this.SendPropertyChanging();
                    this._LastM95Time = value;
                    this.SendPropertyChanged("LastM95Time");
                }
            }
        }

        [Column(Storage = "_LastLimitedM95Time", DbType = "DateTime")]
        public DateTime? LastLimitedM95Time
        {
            get { return this._LastLimitedM95Time; }
            set
            {
                if (this._LastLimitedM95Time != value)
                {
                    this.SendPropertyChanging();
                    this._LastLimitedM95Time = value;
                    this.SendPropertyChanged("LastLimitedM95Time");
                }
            }
        }

        /// <summary>
        /// Bare nullable Guid like ShipmentLocationId; there is no reference to a user entity here
        /// to load or guard.
        /// </summary>
        [Column(Storage = "_LastLookupDoneByUser", DbType = "UniqueIdentifier")]
        public Guid? LastLookupDoneByUser
        {
            get { return this._LastLookupDoneByUser; }
            set
            {
                if (this._LastLookupDoneByUser != value)
                {
                    this.SendPropertyChanging();
                    this._LastLookupDoneByUser = value;
                    this.SendPropertyChanged("LastLookupDoneByUser");
                }
            }
        }

        [Column(Storage = "_LastReceivedM253", DbType = "DateTime")]
        public DateTime? LastReceivedM253
        {
            get { return this._LastReceivedM253; }
            set
            {
                if (this._LastReceivedM253 != value)
                {
                    this.SendPropertyChanging();
                    this._LastReceivedM253 = value;
                    this.SendPropertyChanged("LastReceivedM253");
                }
            }
        }

        [Column(Storage = "_LastRfLookupWithM251", DbType = "Bit")]
        public bool? LastRfLookupWithM251
        {
            get { return this._LastRfLookupWithM251; }
            set
            {
                if (this._LastRfLookupWithM251 != value)
                {
                    this.SendPropertyChanging();
                    this._LastRfLookupWithM251 = value;
                    this.SendPropertyChanged("LastRfLookupWithM251");
                }
            }
        }

        [Column(Storage = "_LastRfLookupWithM252", DbType = "Bit")]
        public bool? LastRfLookupWithM252
        {
            get { return this._LastRfLookupWithM252; }
            set
            {
                if (this._LastRfLookupWithM252 != value)
                {
                    this.SendPropertyChanging();
                    this._LastRfLookupWithM252 = value;
                    this.SendPropertyChanged("LastRfLookupWithM252");
                }
            }
        }

        /// <summary>
        /// PermissionToReceiveM8 and PermissionToReceiveM8Date are independent, so setting the flag
        /// does not stamp the date.
        /// </summary>
        [Column(Storage = "_PermissionToReceiveM8", DbType = "Bit")]
        public bool? PermissionToReceiveM8
        {
            get { return this._PermissionToReceiveM8; }
            set
            {
                if (this._PermissionToReceiveM8 != value)
                {
                    this.SendPropertyChanging();
                    this._PermissionToReceiveM8 = value;
                    this.SendPropertyChanged("PermissionToReceiveM8");
                }
            }
        }

        [Column(Storage = "_PermissionToReceiveM8Date", DbType = "DateTime")]
        public DateTime? PermissionToReceiveM8Date
        {
            get { return this._PermissionToReceiveM8Date; }
            set
            {
                if (this._PermissionToReceiveM8Date != value)
                {
                    this.SendPropertyChanging();
                    this._PermissionToReceiveM8Date = value;
                    this.SendPropertyChanged("PermissionToReceiveM8Date");
                }
            }
        }

        [Column(Storage = "_PlannedMedicationReview", DbType = "DateTime")]
        public DateTime? PlannedMedicationReview
        {
            get { return this._PlannedMedicationReview; }
            set
            {
                if (this._PlannedMedicationReview != value)
                {
                    this.SendPropertyChanging();
                    this._PlannedMedicationReview = value;
                    this.SendPropertyChanged("PlannedMedicationReview");
                }
            }
        }

        /// <summary>
        /// Stored apart from PlannedMedicationReview, so a date may be present whatever this flag
        /// holds.
        /// </summary>
        [Column(Storage = "_HasPlannedNextReview", DbType = "Bit")]
        public bool? HasPlannedNextReview
        {
            get { return this._HasPlannedNextReview; }
            set
            {
                if (this._HasPlannedNextReview != value)
                {
                    this.SendPropertyChanging();
                    this._HasPlannedNextReview = value;
                    this.SendPropertyChanged("HasPlannedNextReview");
                }
            }
        }

        /// <summary>
        /// CaveEntity rows whose PatientId equals this Id. On a tracked patient the set can be
        /// filled by deferred loading on first access.
        /// </summary>
        [Association(Name = "PatientEntity_CaveEntity", Storage = "_CaveEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<CaveEntity> CaveEntities
        {
            get { return this._CaveEntities; }
            // Assign copies into the existing set instead of replacing it. The callbacks wired in
            // the constructor therefore stay attached, and run detach for dropped children and
            // attach for added ones.
            set { this._CaveEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_HelfoApplicationEntity", Storage = "_HelfoApplicationEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<HelfoApplicationEntity> HelfoApplicationEntities
        {
            get { return this._HelfoApplicationEntities; }
            set { this._HelfoApplicationEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_HelseIdPatientTokenEntity", Storage = "_HelseIdPatientTokenEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<HelseIdPatientTokenEntity> HelseIdPatientTokenEntities
        {
            get { return this._HelseIdPatientTokenEntities; }
            set { this._HelseIdPatientTokenEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_M25DuplicatePrescriptionEntity", Storage = "_M25DuplicatePrescriptionEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<M25DuplicatePrescriptionEntity> M25DuplicatePrescriptionEntities
        {
            get { return this._M25DuplicatePrescriptionEntities; }
            set { this._M25DuplicatePrescriptionEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_M25LogEntity", Storage = "_M25LogEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<M25LogEntity> M25LogEntities
        {
            get { return this._M25LogEntities; }
            set { this._M25LogEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_M25MessageEntity", Storage = "_M25MessageEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<M25MessageEntity> M25MessageEntities
        {
            get { return this._M25MessageEntities; }
            set { this._M25MessageEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_M96SessionEntity", Storage = "_M96SessionEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<M96SessionEntity> M96SessionEntities
        {
            get { return this._M96SessionEntities; }
            set { this._M96SessionEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_MedicationReviewEntity", Storage = "_MedicationReviewEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<MedicationReviewEntity> MedicationReviewEntities
        {
            get { return this._MedicationReviewEntities; }
            set { this._MedicationReviewEntities.Assign(value); }
        }

        /// <summary>
        /// Many-to-one link to the current multidose doctor through MultidoseDoctorId. IsForeignKey
        /// marks this row as the one holding the key.
        /// </summary>
        [Association(Name = "MultidoseDoctorEntity_PatientEntity", Storage = "_MultidoseDoctorEntity", ThisKey = "MultidoseDoctorId", OtherKey = "Id", IsForeignKey = true)]
        public MultidoseDoctorEntity MultidoseDoctorEntity
        {
            get { return this._MultidoseDoctorEntity.Entity; }
            set
            {
                // On a tracked patient with a deferred reference, reading Entity can load the
                // current doctor before the comparison.
                var previousValue = this._MultidoseDoctorEntity.Entity;
                // The body runs on a real change, and also when nothing is loaded or assigned yet,
                // even if both values are null. Example: on an unattached patient with
                // MultidoseDoctorId set and the reference untouched, assigning null still runs. It
                // marks the reference assigned and clears MultidoseDoctorId.
                if (previousValue != value || !this._MultidoseDoctorEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before the old doctor's collection is told. If
                        // that removal calls back into this setter with null, the guard sees an
                        // assigned null and returns, so the two sides do not recurse.
                        this._MultidoseDoctorEntity.Entity = null;
                        previousValue.Patients.Remove(this);
                    }

                    // Storing the new doctor before Add means a callback from the doctor's
                    // collection finds the reference already equal to the doctor, and it does
                    // nothing.
                    this._MultidoseDoctorEntity.Entity = value;
                    if (value != null)
                    {
                        value.Patients.Add(this);
                        // The key field is written directly, bypassing the MultidoseDoctorId
                        // setter, whose guard would throw now that the reference is assigned. As a
                        // result only the MultidoseDoctorEntity PropertyChanged is raised, none
                        // for MultidoseDoctorId.
                        this._MultidoseDoctorId = value.Id;
                    }
                    else
                    {
                        // Clearing the reference also clears the key, so the row is saved with no
                        // current doctor.
                        this._MultidoseDoctorId = default(Guid?);
                    }
                    // Raised once per real change, after both the reference and the key hold their
                    // final values.
                    this.SendPropertyChanged("MultidoseDoctorEntity");
                }
            }
        }

        /// <summary>
        /// Same pattern for the pharmacy; the other side's collection is the pharmacy's
        /// PatientEntities set.
        /// </summary>
        [Association(Name = "MultidosePharmacyEntity_PatientEntity", Storage = "_MultidosePharmacyEntity", ThisKey = "MultidosePharmacyId", OtherKey = "Id", IsForeignKey = true)]
        public MultidosePharmacyEntity MultidosePharmacyEntity
        {
            get { return this._MultidosePharmacyEntity.Entity; }
            set
            {
                var previousValue = this._MultidosePharmacyEntity.Entity;
                if (previousValue != value || !this._MultidosePharmacyEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before removal for the same reason as in the doctor setter: any
                        // callback then meets an assigned null and stops.
                        this._MultidosePharmacyEntity.Entity = null;
                        previousValue.PatientEntities.Remove(this);
                    }

                    this._MultidosePharmacyEntity.Entity = value;
                    if (value != null)
                    {
                        value.PatientEntities.Add(this);
                        // Key written directly, bypassing the guarded MultidosePharmacyId setter,
                        // for the same reason as the doctor key.
                        this._MultidosePharmacyId = value.Id;
                    }
                    else
                    {
                        this._MultidosePharmacyId = default(Guid?);
                    }
                    this.SendPropertyChanged("MultidosePharmacyEntity");
                }
            }
        }

        /// <summary>
        /// This and the other one-to-many sets follow the CaveEntities pattern, each joining its
        /// child's PatientId to this Id.
        /// </summary>
        [Association(Name = "PatientEntity_PatientAddressEntity", Storage = "_PatientAddressEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientAddressEntity> PatientAddressEntities
        {
            get { return this._PatientAddressEntities; }
            set { this._PatientAddressEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_PatientConsentEntity", Storage = "_PatientConsentEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientConsentEntity> PatientConsentEntities
        {
            get { return this._PatientConsentEntities; }
            set { this._PatientConsentEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_PatientDeliveryRequestCommentEntity", Storage = "_PatientDeliveryRequestCommentEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientDeliveryRequestCommentEntity> PatientDeliveryRequestCommentEntities
        {
            get { return this._PatientDeliveryRequestCommentEntities; }
            set { this._PatientDeliveryRequestCommentEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_PatientDischargeEntity", Storage = "_PatientDischargeEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientDischargeEntity> PatientDischargeEntities
        {
            get { return this._PatientDischargeEntities; }
            set { this._PatientDischargeEntities.Assign(value); }
        }

        /// <summary>
        /// One-to-one with the key on PatientEEAInfoEntity.PatientId (IsForeignKey = false).
        /// Setting it changes no column on the patient, and the link is made by pointing the other
        /// side's PatientEntity here.
        /// </summary>
        [Association(Name = "PatientEntity_PatientEEAInfoEntity", Storage = "_PatientEEAInfoEntity", ThisKey = "Id", OtherKey = "PatientId", IsUnique = true, IsForeignKey = false)]
        public PatientEEAInfoEntity PatientEEAInfoEntity
        {
            get { return this._PatientEEAInfoEntity.Entity; }
            set
            {
                var previousValue = this._PatientEEAInfoEntity.Entity;
                // Same guard as the many-to-one setters: it runs on a real change or on the first
                // assignment to an untouched reference.
                if (previousValue != value || !this._PatientEEAInfoEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The old info is unlinked in two steps: this side is cleared first, then
                        // its PatientEntity is set to null. A call back into this setter then
                        // finds an assigned null and stops.
                        this._PatientEEAInfoEntity.Entity = null;
                        previousValue.PatientEntity = null;
                    }

                    this._PatientEEAInfoEntity.Entity = value;
                    if (value != null)
                    {
                        // The info row carries the key, so pointing its PatientEntity here is what
                        // ties it to this patient.
                        value.PatientEntity = this;
                    }

                    this.SendPropertyChanged("PatientEEAInfoEntity");
                }
            }
        }

        [Association(Name = "PatientEntity_PatientIdentEntity", Storage = "_PatientIdentEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientIdentEntity> PatientIdentEntities
        {
            get { return this._PatientIdentEntities; }
            set { this._PatientIdentEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_PatientMessageEntity", Storage = "_PatientMessageEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientMessageEntity> PatientMessageEntities
        {
            get { return this._PatientMessageEntities; }
            set { this._PatientMessageEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_PatientPendingActionEntity", Storage = "_PatientPendingActionEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientPendingActionEntity> PatientPendingActionEntities
        {
            get { return this._PatientPendingActionEntities; }
            set { this._PatientPendingActionEntities.Assign(value); }
        }

        /// <summary>
        /// Many-to-one link to PatientPloInfoEntity through PatientPloInfoId. Several patients can
        /// share one PLO info row, whose PatientEntities set is kept in step here.
        /// </summary>
        [Association(Name = "PatientPloInfoEntity_PatientEntity", Storage = "_PatientPloInfoEntity", ThisKey = "PatientPloInfoId", OtherKey = "Id", IsForeignKey = true)]
        public PatientPloInfoEntity PatientPloInfoEntity
        {
            get { return this._PatientPloInfoEntity.Entity; }
            set
            {
                var previousValue = this._PatientPloInfoEntity.Entity;
                if (previousValue != value || !this._PatientPloInfoEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._PatientPloInfoEntity.Entity = null;
                        previousValue.PatientEntities.Remove(this);
                    }

                    this._PatientPloInfoEntity.Entity = value;
                    if (value != null)
                    {
                        value.PatientEntities.Add(this);
                        // Key written directly, bypassing the guarded PatientPloInfoId setter.
                        this._PatientPloInfoId = value.Id;
                    }
                    else
                    {
                        // Assigning null clears both the reference and PatientPloInfoId.
                        this._PatientPloInfoId = default(Guid?);
                    }
                    this.SendPropertyChanged("PatientPloInfoEntity");
                }
            }
        }

        [Association(Name = "PatientEntity_PatientRateRecordEntity", Storage = "_PatientRateRecordEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientRateRecordEntity> PatientRateRecordEntities
        {
            get { return this._PatientRateRecordEntities; }
            set { this._PatientRateRecordEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_PatientResponsibleDoctorEntity", Storage = "_PatientResponsibleDoctorEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientResponsibleDoctorEntity> PatientResponsibleDoctorEntities
        {
            get { return this._PatientResponsibleDoctorEntities; }
            set { this._PatientResponsibleDoctorEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_PatientTelecomAddressEntity", Storage = "_PatientTelecomAddressEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PatientTelecomAddressEntity> PatientTelecomAddressEntities
        {
            get { return this._PatientTelecomAddressEntities; }
            set { this._PatientTelecomAddressEntities.Assign(value); }
        }

        /// <summary>
        /// Same one-to-one shape as PatientEEAInfoEntity: PendingActionsEntity holds PatientId, so
        /// setting this changes no patient column.
        /// </summary>
        [Association(Name = "PatientEntity_PendingActionEntity", Storage = "_PendingActionEntity", ThisKey = "Id", OtherKey = "PatientId", IsUnique = true, IsForeignKey = false)]
        public PendingActionsEntity PendingActionEntity
        {
            get { return this._PendingActionEntity.Entity; }
            set
            {
                var previousValue = this._PendingActionEntity.Entity;
                if (previousValue != value || !this._PendingActionEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Old pending action unlinked on both sides before the new one is stored,
                        // as in the EEA info setter.
                        this._PendingActionEntity.Entity = null;
                        previousValue.PatientEntity = null;
                    }

                    this._PendingActionEntity.Entity = value;
                    if (value != null)
                    {
                        value.PatientEntity = this;
                    }

                    this.SendPropertyChanged("PendingActionEntity");
                }
            }
        }

        /// <summary>
        /// The child's key column here is named Patient, not PatientId, but the join is still on
        /// this patient's Id.
        /// </summary>
        [Association(Name = "PatientEntity_PrescriptionAuditTrailEntity", Storage = "_PrescriptionAuditTrailEntities", ThisKey = "Id", OtherKey = "Patient")]
        public EntitySet<PrescriptionAuditTrailEntity> PrescriptionAuditTrailEntities
        {
            get { return this._PrescriptionAuditTrailEntities; }
            set { this._PrescriptionAuditTrailEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_PrescriptionDraftEntity", Storage = "_PrescriptionDraftEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PrescriptionDraftEntity> PrescriptionDraftEntities
        {
            get { return this._PrescriptionDraftEntities; }
            set { this._PrescriptionDraftEntities.Assign(value); }
        }

        /// <summary>
        /// Two associations join these same two classes, so this one carries a distinct name; it
        /// goes through PreviousMultidoseDoctorId.
        /// </summary>
        [Association(Name = "MultidoseDoctorEntity_PatientEntity1", Storage = "_PreviousMultidoseDoctorEntity", ThisKey = "PreviousMultidoseDoctorId", OtherKey = "Id", IsForeignKey = true)]
        public MultidoseDoctorEntity PreviousMultidoseDoctorEntity
        {
            get { return this._PreviousMultidoseDoctorEntity.Entity; }
            set
            {
                var previousValue = this._PreviousMultidoseDoctorEntity.Entity;
                if (previousValue != value || !this._PreviousMultidoseDoctorEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._PreviousMultidoseDoctorEntity.Entity = null;
                        // Uses the doctor's PatientEntities set, not Patients, so a doctor row
                        // keeps its patients on the current and previous links in separate sets.
                        previousValue.PatientEntities.Remove(this);
                    }

                    this._PreviousMultidoseDoctorEntity.Entity = value;
                    if (value != null)
                    {
                        value.PatientEntities.Add(this);
                        // Key written directly, as for the current doctor. The previous and
                        // current links are independent, so both may name the same doctor.
                        this._PreviousMultidoseDoctorId = value.Id;
                    }
                    else
                    {
                        this._PreviousMultidoseDoctorId = default(Guid?);
                    }
                    this.SendPropertyChanged("PreviousMultidoseDoctorEntity");
                }
            }
        }

        [Association(Name = "PatientEntity_PrintoutLogEntity", Storage = "_PrintoutLogEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<PrintoutLogEntity> PrintoutLogEntities
        {
            get { return this._PrintoutLogEntities; }
            set { this._PrintoutLogEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_SigningQueue", Storage = "_SigningQueueEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<SigningQueueEntity> SigningQueueEntities
        {
            get { return this._SigningQueueEntities; }
            set { this._SigningQueueEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_TreatmentEntity", Storage = "_TreatmentEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<TreatmentEntity> TreatmentEntities
        {
            get { return this._TreatmentEntities; }
            set { this._TreatmentEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_UserMailMessageEntity", Storage = "_UserMailMessageEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<UserMailMessageEntity> UserMailMessageEntities
        {
            get { return this._UserMailMessageEntities; }
            set { this._UserMailMessageEntities.Assign(value); }
        }

        [Association(Name = "PatientEntity_VibConfirmationEntity", Storage = "_VibConfirmationEntities", ThisKey = "Id", OtherKey = "PatientId")]
        public EntitySet<VibConfirmationEntity> VibConfirmationEntities
        {
            get { return this._VibConfirmationEntities; }
            set { this._VibConfirmationEntities.Assign(value); }
        }

        /// <summary>
        /// Called by the CaveEntities set when a child is added. PropertyChanging is raised on the
        /// patient first so a subscribed tracker records it, and then the child's PatientEntity is
        /// pointed here.
        /// </summary>
        private void attach_CaveEntities(CaveEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        /// <summary>
        /// Called when a child leaves the set. It is the mirror of attach, clearing the child's
        /// PatientEntity so the child no longer belongs to this patient.
        /// </summary>
        private void detach_CaveEntities(CaveEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        /// <summary>
        /// Every remaining attach and detach pair repeats these two steps for its own child type,
        /// each wired to its set in the constructor.
        /// </summary>
        private void attach_HelfoApplicationEntities(HelfoApplicationEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_HelfoApplicationEntities(HelfoApplicationEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_HelseIdPatientTokenEntities(HelseIdPatientTokenEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_HelseIdPatientTokenEntities(HelseIdPatientTokenEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_M25DuplicatePrescriptionEntities(M25DuplicatePrescriptionEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_M25DuplicatePrescriptionEntities(M25DuplicatePrescriptionEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_M25LogEntities(M25LogEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_M25LogEntities(M25LogEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_M25MessageEntities(M25MessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_M25MessageEntities(M25MessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_M96SessionEntities(M96SessionEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_M96SessionEntities(M96SessionEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_MedicationReviewEntities(MedicationReviewEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_MedicationReviewEntities(MedicationReviewEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientAddressEntities(PatientAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientAddressEntities(PatientAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientConsentEntities(PatientConsentEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientConsentEntities(PatientConsentEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientDeliveryRequestCommentEntities(PatientDeliveryRequestCommentEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientDeliveryRequestCommentEntities(PatientDeliveryRequestCommentEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientDischargeEntities(PatientDischargeEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientDischargeEntities(PatientDischargeEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientIdentEntities(PatientIdentEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientIdentEntities(PatientIdentEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientMessageEntities(PatientMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientMessageEntities(PatientMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientPendingActionEntities(PatientPendingActionEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientPendingActionEntities(PatientPendingActionEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientRateRecordEntities(PatientRateRecordEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientRateRecordEntities(PatientRateRecordEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientResponsibleDoctorEntities(PatientResponsibleDoctorEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientResponsibleDoctorEntities(PatientResponsibleDoctorEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PatientTelecomAddressEntities(PatientTelecomAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PatientTelecomAddressEntities(PatientTelecomAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PrescriptionAuditTrailEntities(PrescriptionAuditTrailEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PrescriptionAuditTrailEntities(PrescriptionAuditTrailEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PrescriptionDraftEntities(PrescriptionDraftEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PrescriptionDraftEntities(PrescriptionDraftEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_PrintoutLogEntities(PrintoutLogEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_PrintoutLogEntities(PrintoutLogEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_SigningQueueEntities(SigningQueueEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_SigningQueueEntities(SigningQueueEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_TreatmentEntities(TreatmentEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_TreatmentEntities(TreatmentEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_UserMailMessageEntities(UserMailMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_UserMailMessageEntities(UserMailMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        private void attach_VibConfirmationEntities(VibConfirmationEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = this;
        }

        private void detach_VibConfirmationEntities(VibConfirmationEntity entity)
        {
            this.SendPropertyChanging();
            entity.PatientEntity = null;
        }

        /// <summary>
        /// Called by every setter and collection callback here. The null-conditional invoke makes
        /// it a no-op when nothing has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// A new args object per call carries the property name. For reference setters that is the
        /// reference property's name, never the name of its key.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
