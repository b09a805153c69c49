/*
 * Maps one row of the dbo.PrescriptionVersions table for LINQ to SQL. Each public scalar property
 * is a column stored in a private field, and the reference and collection properties link the row
 * to its prescription, several users, an address-register row, a free-text medication, a Helfo
 * application, and child strength, FEST-condition, audit-subject and anticoagulant rows. Every
 * scalar setter runs the same sequence: skip when the value is equal, call a changing hook with
 * the new value, raise PropertyChanging, store, raise PropertyChanged, then call a changed hook.
 * Key columns that back an association refuse direct writes once that association is loaded or
 * assigned, and the association setters keep both ends and the key field in step.
 * CloneWithNewIdAndDate copies the scalar state by reflection into a fresh instance with a new Id
 * and Created.
 */
#pragma warning disable 1591

namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionVersions")]
	public partial class PrescriptionVersionEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object is shared by every PropertyChanging raise, and its property name is
		/// empty, so listeners learn only that some member of this entity is about to change, not
		/// which one. LINQ to SQL's change tracker uses this event on INotifyPropertyChanging
		/// entities to take its copy of the original values just before the first modification,
		/// which is why every setter raises it before storing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key of the row. The three child collections and the anticoagulant reference all
		/// join on this value through their own version-id columns, so children point at whatever
		/// Id holds when they are saved.
		/// </summary>
		private System.Guid _Id;
		
		private System.DateTime _CreateTime;
		
		/// <summary>
		/// Nullable columns are held as Nullable&lt;T&gt;, so a database NULL comes back as null
		/// rather than as the type's default value, and the setters compare with lifted equality.
		/// </summary>
		private System.Nullable<System.DateTime> _RecalledRfDate;
		
		private string _RecalledRfComment;
		
		private string _PrescriptionType;
		
		private System.Nullable<System.DateTime> _ReplacedByNewHeadDate;
		
		/// <summary>
		/// Bit NOT NULL columns use plain bool; a new instance starts at false until a caller or a
		/// query sets it.
		/// </summary>
		private bool _InVib;
		
		private string _CurrentState;
		
		private System.Nullable<System.Guid> _FreetextMedicationId;
		
		private string _Indikasjon;
		
		private string _BegrunnelseGeneriskBytte;
		
		private System.Nullable<System.DateTime> _VarerTill;
		
		private string _DurationText;
		
		private string _Dssn;
		
		private string _ShortDosingV;
		
		private string _ForholdsregelVedInntakV;
		
		private bool _IsLocked;
		
		private string _RefKodeV;
		
		/// <summary>
		/// Backs the Decimal(18,5) column AmountInPackagesValue; null means the column is NULL.
		/// </summary>
		private System.Nullable<decimal> _AmountInPackagesValue;
		
		private string _AmountInPackagesUnit;
		
		private string _ReservedForDeliveryBy;
		
		private string _ReseptStatus;
		
		private string _M1RfError;
		
		private string _M1RfTechnicalError;
		
		private string _M5RfError;
		
		private string _M5RfTechnicalError;
		
		private System.Guid _M1DocumentId;
		
		private System.Nullable<System.Guid> _M5DocumentId;
		
		private System.DateTime _Created;
		
		private string _InstitutedByFreetext;
		
		private string _InstitutedByHelseperson;
		
		private string _InstitutedByOrganization;
		
		private System.Nullable<bool> _Refusjon3ApplicationConfiguration;
		
		private bool _CanUndo;
		
		private bool _IsActive;
		
		private System.Guid _PrescriptionId;
		
		private System.Nullable<System.DateTime> _TreatmentStartDate;
		
		private System.Nullable<System.DateTime> _TreatmentStopDate;
		
		private string _TreatmentStopComment;
		
		private System.Nullable<System.DateTime> _TreatmentStopActionTime;
		
		private System.Nullable<bool> _TreamentStoppedActivelyByUser;
		
		private System.Nullable<System.Guid> _TreatmentDiscontinuationId;
		
		private bool _HasReferenceNumber;
		
		private string _ProductGroup;
		
		private string _RefKodeDN;
		
		private string _RefKodeS;
		
		private string _ShortDosingDN;
		
		private string _ForholdsregelVedInntakDN;
		
		private string _ForholdsregelVedInntakS;
		
		private string _FestRecordId;
		
		private System.Nullable<System.DateTime> _FestSlvNotificationLatestUpdateTime;
		
		private System.Nullable<System.DateTime> _FestConditionLatestUpdateTime;
		
		private string _ReasonForIgnoringCaveWarning;
		
		private System.Guid _CreatedBy;
		
		private System.Nullable<System.Guid> _DeliveryAgentId;
		
		private bool _IsSlvApplicationSent;
		
		private System.Nullable<System.Guid> _PreparationId;
		
		private System.Nullable<System.Guid> _TreatmentStoppedByUserId;
		
		private string _DoseUnitV;
		
		private string _M1RfTechnicalErrorMessage;
		
		/// <summary>
		/// The Char(1) columns map to Nullable&lt;char&gt;, holding one character or null, unlike
		/// CurrentState, which is a one-character string.
		/// </summary>
		private System.Nullable<char> _M1RfTechnicalErrorCode;
		
		private string _M5RfTechnicalErrorMessage;
		
		private System.Nullable<char> _M5RfTechnicalErrorCode;
		
		private System.Nullable<bool> _HasNoFestCondition;
		
		private System.Nullable<bool> _HasNoFestSlvNotification;
		
		private string _ResponsibleOrganisation;
		
		private System.Nullable<System.DateTime> _DischargeDate;
		
		private string _ChangeReason;
		
		private string _Comment;
		
		private string _Product;
		
		private string _M8PrescriberHprId;
		
		private string _M8PrescriberName;
		
		private System.Nullable<System.Guid> _RecallRequestedBy;
		
		private System.Nullable<char> _RecallReason;
		
		private System.Guid _LastEditedBy;
		
		private System.Nullable<short> _NumberOfBloodsugarTests;
		
		private System.Nullable<bool> _IsProposedToSeponate;
		
		private System.Nullable<bool> _IsMerged;
		
		private System.Nullable<System.DateTime> _MergeDate;
		
		private System.Nullable<bool> _IsTreatmentPaused;
		
		private string _TreatmentPausedReason;
		
		private string _TreatmentStopReason;
		
		private string _MultidoseStatus;
		
		private System.Nullable<bool> _UndoCheckpoint;
		
		private System.Nullable<bool> _NotRecalledInRf;
		
		private System.Nullable<bool> _DisableAutomaticCalculations;
		
		private System.Nullable<char> _DeliveryMode;
		
		private bool _M253ChangedDeliveryMode;
		
		private string _DiagnosisV;
		
		private string _DiagnosisS;
		
		private System.Nullable<System.Guid> _ApprovedBy;
		
		private System.Nullable<bool> _IsEpjMerged;
		
		private System.Nullable<System.Guid> _UndoableVibItemId;
		
		private System.Nullable<bool> _ReplacedByLinking;
		
		private System.Nullable<bool> _IsDraftRecall;
		
		private System.Nullable<short> _CurrentDraftState;
		
		private System.Nullable<System.Guid> _PreviousDraftCreatedBy;
		
		private string _OwnerUserRole;
		
		private string _ItemSource;
		
		private System.Nullable<bool> _ConfirmedIsNotFertile;
		
		private System.Nullable<System.Guid> _HelfoApplicationId;
		
		private System.Nullable<System.Guid> _PublicM1DocumentId;
		
		private System.Nullable<bool> _HasAkJournal;
		
		private System.Nullable<short> _EpjStatus;
		
		private string _EpjId;
		
		private System.Nullable<short> _DischargeState;
		
		private System.Nullable<bool> _TreatmentStoppedRemotely;
		
		private System.Nullable<bool> _AutomaticallyStopped;
		
		private string _TreatmentStoppedByExternalName;
		
		/// <summary>
		/// Child collections are keyed on this row's Id. The constructor creates them with
		/// callbacks that set or clear each child's back reference whenever an item is added or
		/// removed.
		/// </summary>
		private EntitySet<PrescriptionSortedStrengthEntity> _PrescriptionSortedStrengthEntities;
		
		private EntitySet<PrescriptionFestConditionEntity> _PrescriptionFestConditionEntities;
		
		/// <summary>
		/// One-to-one reference in the reverse direction: the anticoagulant row carries the key
		/// pointing here, and this row carries no key for it, so setting it changes no column on
		/// this entity.
		/// </summary>
		private EntityRef<PrescriptionAnticoagulantEntity> _PrescriptionAnticoagulantEntity;
		
		private EntitySet<PrescriptionAuditSubjectEntity> _PrescriptionAuditSubjectEntities;

		/// <summary>
		/// Reference to the address-register row whose Id is held in DeliveryAgentId; the
		/// DeliveryAgentId setter checks this reference before allowing a direct key write.
		/// </summary>
		private EntityRef<AdresseRegisterItemEntity> _AdresseRegisterItemEntity;

		private EntityRef<FreeTextMedicationEntity> _FreeTextMedicationEntity;

		private EntityRef<HelfoApplicationEntity> _HelfoApplicationEntity;

		private EntityRef<PrescriptionEntity> _PrescriptionEntity;

		/// <summary>
		/// _User, _User1 to _User4 and _UserEntity are six separate references to UserEntity, one
		/// per user key column: _User goes with ApprovedBy, _User1 with CreatedBy, _User2 with
		/// LastEditedBy, _User3 with PreviousDraftCreatedBy, _User4 with RecallRequestedBy and
		/// _UserEntity with TreatmentStoppedByUserId. Keep these pairings when editing, because the
		/// key setters and association attributes rely on them.
		/// </summary>
		private EntityRef<UserEntity> _User;

		private EntityRef<UserEntity> _User1;

		private EntityRef<UserEntity> _User2;

		private EntityRef<UserEntity> _User3;

		private EntityRef<UserEntity> _User4;

		private EntityRef<UserEntity> _UserEntity;

		/// <summary>
		/// Builds the three child collections with their attach and detach callbacks and leaves
		/// every single reference unloaded and unassigned. No column field is set here, so keys,
		/// dates and required strings keep their type defaults until a caller or a materializing
		/// query fills them.
		/// </summary>
		public PrescriptionVersionEntity()
		{
			// Passing the attach and detach methods means every Add or Remove on this set,
			// including those made by Assign, updates the child's PrescriptionVersionEntity
			// reference without the caller doing it.
			this._PrescriptionSortedStrengthEntities = new EntitySet<PrescriptionSortedStrengthEntity>(new Action<PrescriptionSortedStrengthEntity>(this.attach_PrescriptionSortedStrengthEntities), new Action<PrescriptionSortedStrengthEntity>(this.detach_PrescriptionSortedStrengthEntities));
			this._PrescriptionFestConditionEntities = new EntitySet<PrescriptionFestConditionEntity>(new Action<PrescriptionFestConditionEntity>(this.attach_PrescriptionFestConditionEntities), new Action<PrescriptionFestConditionEntity>(this.detach_PrescriptionFestConditionEntities));
			this._PrescriptionAnticoagulantEntity = default(EntityRef<PrescriptionAnticoagulantEntity>);
			this._PrescriptionAuditSubjectEntities = new EntitySet<PrescriptionAuditSubjectEntity>(new Action<PrescriptionAuditSubjectEntity>(this.attach_PrescriptionAuditSubjectEntities), new Action<PrescriptionAuditSubjectEntity>(this.detach_PrescriptionAuditSubjectEntities));
			// A default EntityRef reports HasLoadedOrAssignedValue as false. That is what lets key
			// setters such as DeliveryAgentId or CreatedBy run without throwing on a fresh
			// instance, including the copies made during cloning.
			this._AdresseRegisterItemEntity = default(EntityRef<AdresseRegisterItemEntity>);
			this._FreeTextMedicationEntity = default(EntityRef<FreeTextMedicationEntity>);
			this._HelfoApplicationEntity = default(EntityRef<HelfoApplicationEntity>);
			this._PrescriptionEntity = default(EntityRef<PrescriptionEntity>);
			this._User = default(EntityRef<UserEntity>);
			this._User1 = default(EntityRef<UserEntity>);
			this._User2 = default(EntityRef<UserEntity>);
			this._User3 = default(EntityRef<UserEntity>);
			this._User4 = default(EntityRef<UserEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
			// OnCreated runs last, after the collections and references exist, so the hook can
			// already read or add to the association properties.
			OnCreated();
		}
		
		/// <summary>
		/// IsPrimaryKey makes this the identity LINQ to SQL uses in its identity map. For an
		/// instance a DataContext already tracks, changing Id is rejected, so a new identity
		/// belongs on a new instance, such as the one CloneWithNewIdAndDate returns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// This equality test comes before any work: assigning the value already held
				// raises no events, calls no hooks and does not mark the row as changed. The same
				// guard starts every scalar setter below.
				if ((this._Id != value))
				{
					// The changing hook receives the new value while _Id still holds the old one,
					// so it can compare the two or throw before anything is stored or announced.
					this.OnIdChanging(value);
					// PropertyChanging is raised before the store so a tracker can copy the
					// original values while they are still intact. Moving it after the assignment
					// would let a tracked entity lose its original state for this member.
					this.SendPropertyChanging();
					this._Id = value;
					// Unlike PropertyChanging, PropertyChanged carries the member name, so binding
					// code can refresh just this property.
					this.SendPropertyChanged("Id");
					// The changed hook runs last, after listeners have seen the new value, so
					// anything it changes in turn raises its own pair of events.
					this.OnIdChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL datetime only accepts years 1753 to 9999, with roughly 3 ms resolution. A CreateTime
		/// left at DateTime's default (year 1) fails when inserted, and finer ticks do not survive
		/// a round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreateTime
		{
			get
			{
				return this._CreateTime;
			}
			set
			{
				if ((this._CreateTime != value))
				{
					this.OnCreateTimeChanging(value);
					this.SendPropertyChanging();
					this._CreateTime = value;
					this.SendPropertyChanged("CreateTime");
					this.OnCreateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecalledRfDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecalledRfDate
		{
			get
			{
				return this._RecalledRfDate;
			}
			set
			{
				// On Nullable values the comparison is lifted: null against null counts as equal
				// and skips the update, while null against a date, or a date against null, counts
				// as a change.
				if ((this._RecalledRfDate != value))
				{
					this.OnRecalledRfDateChanging(value);
					this.SendPropertyChanging();
					this._RecalledRfDate = value;
					this.SendPropertyChanged("RecalledRfDate");
					this.OnRecalledRfDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecalledRfComment", DbType="NVarChar(MAX)")]
		public string RecalledRfComment
		{
			get
			{
				return this._RecalledRfComment;
			}
			set
			{
				// String inequality compares contents, not references, so assigning an equal
				// string built elsewhere is a no-op. Changing null to an empty string counts as a
				// change.
				if ((this._RecalledRfComment != value))
				{
					this.OnRecalledRfCommentChanging(value);
					this.SendPropertyChanging();
					this._RecalledRfComment = value;
					this.SendPropertyChanged("RecalledRfComment");
					this.OnRecalledRfCommentChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false with NOT NULL means null is not a legal stored value, even though this
		/// setter accepts it. The 7-character limit is not checked here either, so an oversized or
		/// null value is only rejected when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriptionType", DbType="NVarChar(7) NOT NULL", CanBeNull=false)]
		public string PrescriptionType
		{
			get
			{
				return this._PrescriptionType;
			}
			set
			{
				if ((this._PrescriptionType != value))
				{
					this.OnPrescriptionTypeChanging(value);
					this.SendPropertyChanging();
					this._PrescriptionType = value;
					this.SendPropertyChanged("PrescriptionType");
					this.OnPrescriptionTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReplacedByNewHeadDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReplacedByNewHeadDate
		{
			get
			{
				return this._ReplacedByNewHeadDate;
			}
			set
			{
				if ((this._ReplacedByNewHeadDate != value))
				{
					this.OnReplacedByNewHeadDateChanging(value);
					this.SendPropertyChanging();
					this._ReplacedByNewHeadDate = value;
					this.SendPropertyChanged("ReplacedByNewHeadDate");
					this.OnReplacedByNewHeadDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain bool on a Bit NOT NULL column: there is no null state, so "not yet decided" cannot
		/// be expressed here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InVib", DbType="Bit NOT NULL")]
		public bool InVib
		{
			get
			{
				return this._InVib;
			}
			set
			{
				if ((this._InVib != value))
				{
					this.OnInVibChanging(value);
					this.SendPropertyChanging();
					this._InVib = value;
					this.SendPropertyChanged("InVib");
					this.OnInVibChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a one-character NVarChar string, not as a char like RecallReason or
		/// DeliveryMode, so callers pass a string of length one. It is required like
		/// PrescriptionType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentState", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string CurrentState
		{
			get
			{
				return this._CurrentState;
			}
			set
			{
				if ((this._CurrentState != value))
				{
					this.OnCurrentStateChanging(value);
					this.SendPropertyChanging();
					this._CurrentState = value;
					this.SendPropertyChanged("CurrentState");
					this.OnCurrentStateChanged();
				}
			}
		}
		
		/// <summary>
		/// Key column for FreeTextMedicationEntity. It can be written directly only while that
		/// reference is still untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreetextMedicationId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> FreetextMedicationId
		{
			get
			{
				return this._FreetextMedicationId;
			}
			set
			{
				if ((this._FreetextMedicationId != value))
				{
					// Once FreeTextMedicationEntity has been loaded or assigned, the key may only
					// change through that reference. A direct write here throws
					// ForeignKeyReferenceAlreadyHasValueException before any hook or event runs,
					// so the key and the reference cannot disagree. For example, reading
					// FreeTextMedicationEntity on a queried row and then setting
					// FreetextMedicationId throws, but assigning FreeTextMedicationEntity works.
					if (this._FreeTextMedicationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFreetextMedicationIdChanging(value);
					this.SendPropertyChanging();
					this._FreetextMedicationId = value;
					this.SendPropertyChanged("FreetextMedicationId");
					this.OnFreetextMedicationIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Indikasjon", DbType="NVarChar(MAX)")]
		public string Indikasjon
		{
			get
			{
				return this._Indikasjon;
			}
			set
			{
				if ((this._Indikasjon != value))
				{
					this.OnIndikasjonChanging(value);
					this.SendPropertyChanging();
					this._Indikasjon = value;
					this.SendPropertyChanged("Indikasjon");
					this.OnIndikasjonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BegrunnelseGeneriskBytte", DbType="NVarChar(MAX)")]
		public string BegrunnelseGeneriskBytte
		{
			get
			{
				return this._BegrunnelseGeneriskBytte;
			}
			set
			{
				if ((this._BegrunnelseGeneriskBytte != value))
				{
					this.OnBegrunnelseGeneriskBytteChanging(value);
					this.SendPropertyChanging();
					this._BegrunnelseGeneriskBytte = value;
					this.SendPropertyChanged("BegrunnelseGeneriskBytte");
					this.OnBegrunnelseGeneriskBytteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VarerTill", DbType="DateTime")]
		public System.Nullable<System.DateTime> VarerTill
		{
			get
			{
				return this._VarerTill;
			}
			set
			{
				if ((this._VarerTill != value))
				{
					this.OnVarerTillChanging(value);
					this.SendPropertyChanging();
					this._VarerTill = value;
					this.SendPropertyChanged("VarerTill");
					this.OnVarerTillChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DurationText", DbType="NVarChar(MAX)")]
		public string DurationText
		{
			get
			{
				return this._DurationText;
			}
			set
			{
				if ((this._DurationText != value))
				{
					this.OnDurationTextChanging(value);
					this.SendPropertyChanging();
					this._DurationText = value;
					this.SendPropertyChanged("DurationText");
					this.OnDurationTextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dssn", DbType="NVarChar(MAX)")]
		public string Dssn
		{
			get
			{
				return this._Dssn;
			}
			set
			{
				if ((this._Dssn != value))
				{
					this.OnDssnChanging(value);
					this.SendPropertyChanging();
					this._Dssn = value;
					this.SendPropertyChanged("Dssn");
					this.OnDssnChanged();
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 40 characters, compared with 250 for ShortDosingDN. Neither
		/// setter checks the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortDosingV", DbType="NVarChar(40)")]
		public string ShortDosingV
		{
			get
			{
				return this._ShortDosingV;
			}
			set
			{
				if ((this._ShortDosingV != value))
				{
					this.OnShortDosingVChanging(value);
					this.SendPropertyChanging();
					this._ShortDosingV = value;
					this.SendPropertyChanged("ShortDosingV");
					this.OnShortDosingVChanged();
				}
			}
		}

		/// <summary>
		/// Column limits for the intake-precaution fields differ: 10 characters here, 100 for the
		/// DN form and 50 for the S form.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForholdsregelVedInntakV", DbType="NVarChar(10)")]
		public string ForholdsregelVedInntakV
		{
			get
			{
				return this._ForholdsregelVedInntakV;
			}
			set
			{
				if ((this._ForholdsregelVedInntakV != value))
				{
					this.OnForholdsregelVedInntakVChanging(value);
					this.SendPropertyChanging();
					this._ForholdsregelVedInntakV = value;
					this.SendPropertyChanged("ForholdsregelVedInntakV");
					this.OnForholdsregelVedInntakVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLocked", DbType="Bit NOT NULL")]
		public bool IsLocked
		{
			get
			{
				return this._IsLocked;
			}
			set
			{
				if ((this._IsLocked != value))
				{
					this.OnIsLockedChanging(value);
					this.SendPropertyChanging();
					this._IsLocked = value;
					this.SendPropertyChanged("IsLocked");
					this.OnIsLockedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefKodeV", DbType="NVarChar(10)")]
		public string RefKodeV
		{
			get
			{
				return this._RefKodeV;
			}
			set
			{
				if ((this._RefKodeV != value))
				{
					this.OnRefKodeVChanging(value);
					this.SendPropertyChanging();
					this._RefKodeV = value;
					this.SendPropertyChanged("RefKodeV");
					this.OnRefKodeVChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,5) holds at most 13 digits before the point and 5 after. A value with more
		/// decimal places does not keep them once stored, and a value at or above 10^13 does not
		/// fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountInPackagesValue", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> AmountInPackagesValue
		{
			get
			{
				return this._AmountInPackagesValue;
			}
			set
			{
				if ((this._AmountInPackagesValue != value))
				{
					this.OnAmountInPackagesValueChanging(value);
					this.SendPropertyChanging();
					this._AmountInPackagesValue = value;
					this.SendPropertyChanged("AmountInPackagesValue");
					this.OnAmountInPackagesValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountInPackagesUnit", DbType="NVarChar(20)")]
		public string AmountInPackagesUnit
		{
			get
			{
				return this._AmountInPackagesUnit;
			}
			set
			{
				if ((this._AmountInPackagesUnit != value))
				{
					this.OnAmountInPackagesUnitChanging(value);
					this.SendPropertyChanging();
					this._AmountInPackagesUnit = value;
					this.SendPropertyChanged("AmountInPackagesUnit");
					this.OnAmountInPackagesUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReservedForDeliveryBy", DbType="NVarChar(100)")]
		public string ReservedForDeliveryBy
		{
			get
			{
				return this._ReservedForDeliveryBy;
			}
			set
			{
				if ((this._ReservedForDeliveryBy != value))
				{
					this.OnReservedForDeliveryByChanging(value);
					this.SendPropertyChanging();
					this._ReservedForDeliveryBy = value;
					this.SendPropertyChanged("ReservedForDeliveryBy");
					this.OnReservedForDeliveryByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReseptStatus", DbType="NVarChar(10)")]
		public string ReseptStatus
		{
			get
			{
				return this._ReseptStatus;
			}
			set
			{
				if ((this._ReseptStatus != value))
				{
					this.OnReseptStatusChanging(value);
					this.SendPropertyChanging();
					this._ReseptStatus = value;
					this.SendPropertyChanged("ReseptStatus");
					this.OnReseptStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M1RfError", DbType="NVarChar(MAX)")]
		public string M1RfError
		{
			get
			{
				return this._M1RfError;
			}
			set
			{
				if ((this._M1RfError != value))
				{
					this.OnM1RfErrorChanging(value);
					this.SendPropertyChanging();
					this._M1RfError = value;
					this.SendPropertyChanged("M1RfError");
					this.OnM1RfErrorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M1RfTechnicalError", DbType="NVarChar(MAX)")]
		public string M1RfTechnicalError
		{
			get
			{
				return this._M1RfTechnicalError;
			}
			set
			{
				if ((this._M1RfTechnicalError != value))
				{
					this.OnM1RfTechnicalErrorChanging(value);
					this.SendPropertyChanging();
					this._M1RfTechnicalError = value;
					this.SendPropertyChanged("M1RfTechnicalError");
					this.OnM1RfTechnicalErrorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M5RfError", DbType="NVarChar(MAX)")]
		public string M5RfError
		{
			get
			{
				return this._M5RfError;
			}
			set
			{
				if ((this._M5RfError != value))
				{
					this.OnM5RfErrorChanging(value);
					this.SendPropertyChanging();
					this._M5RfError = value;
					this.SendPropertyChanged("M5RfError");
					this.OnM5RfErrorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M5RfTechnicalError", DbType="NVarChar(MAX)")]
		public string M5RfTechnicalError
		{
			get
			{
				return this._M5RfTechnicalError;
			}
			set
			{
				if ((this._M5RfTechnicalError != value))
				{
					this.OnM5RfTechnicalErrorChanging(value);
					this.SendPropertyChanging();
					this._M5RfTechnicalError = value;
					this.SendPropertyChanged("M5RfTechnicalError");
					this.OnM5RfTechnicalErrorChanged();
				}
			}
		}
		
		/// <summary>
		/// Required document key with no association attached, so unlike PrescriptionId or
		/// CreatedBy its setter has no reference guard and can be written at any time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M1DocumentId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid M1DocumentId
		{
			get
			{
				return this._M1DocumentId;
			}
			set
			{
				if ((this._M1DocumentId != value))
				{
					this.OnM1DocumentIdChanging(value);
					this.SendPropertyChanging();
					this._M1DocumentId = value;
					this.SendPropertyChanged("M1DocumentId");
					this.OnM1DocumentIdChanged();
				}
			}
		}
		
		/// <summary>
		/// The nullable partner of M1DocumentId. It is also unlinked to any reference, so null
		/// simply means no such document is recorded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M5DocumentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> M5DocumentId
		{
			get
			{
				return this._M5DocumentId;
			}
			set
			{
				if ((this._M5DocumentId != value))
				{
					this.OnM5DocumentIdChanging(value);
					this.SendPropertyChanging();
					this._M5DocumentId = value;
					this.SendPropertyChanged("M5DocumentId");
					this.OnM5DocumentIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Created is the value CloneWithNewIdAndDate replaces on each new version, while
		/// CreateTime is copied to the clone unchanged. The same SQL datetime range applies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Created", DbType="DateTime NOT NULL")]
		public System.DateTime Created
		{
			get
			{
				return this._Created;
			}
			set
			{
				if ((this._Created != value))
				{
					this.OnCreatedChanging(value);
					this.SendPropertyChanging();
					this._Created = value;
					this.SendPropertyChanged("Created");
					this.OnCreatedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstitutedByFreetext", DbType="NVarChar(MAX)")]
		public string InstitutedByFreetext
		{
			get
			{
				return this._InstitutedByFreetext;
			}
			set
			{
				if ((this._InstitutedByFreetext != value))
				{
					this.OnInstitutedByFreetextChanging(value);
					this.SendPropertyChanging();
					this._InstitutedByFreetext = value;
					this.SendPropertyChanged("InstitutedByFreetext");
					this.OnInstitutedByFreetextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstitutedByHelseperson", DbType="NVarChar(MAX)")]
		public string InstitutedByHelseperson
		{
			get
			{
				return this._InstitutedByHelseperson;
			}
			set
			{
				if ((this._InstitutedByHelseperson != value))
				{
					this.OnInstitutedByHelsepersonChanging(value);
					this.SendPropertyChanging();
					this._InstitutedByHelseperson = value;
					this.SendPropertyChanged("InstitutedByHelseperson");
					this.OnInstitutedByHelsepersonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstitutedByOrganization", DbType="NVarChar(MAX)")]
		public string InstitutedByOrganization
		{
			get
			{
				return this._InstitutedByOrganization;
			}
			set
			{
				if ((this._InstitutedByOrganization != value))
				{
					this.OnInstitutedByOrganizationChanging(value);
					this.SendPropertyChanging();
					this._InstitutedByOrganization = value;
					this.SendPropertyChanged("InstitutedByOrganization");
					this.OnInstitutedByOrganizationChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Bit, so three states are stored: true, false or NULL; code reading it must
		/// handle the null case separately from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refusjon3ApplicationConfiguration", DbType="Bit")]
		public System.Nullable<bool> Refusjon3ApplicationConfiguration
		{
			get
			{
				return this._Refusjon3ApplicationConfiguration;
			}
			set
			{
				if ((this._Refusjon3ApplicationConfiguration != value))
				{
					this.OnRefusjon3ApplicationConfigurationChanging(value);
					this.SendPropertyChanging();
					this._Refusjon3ApplicationConfiguration = value;
					this.SendPropertyChanged("Refusjon3ApplicationConfiguration");
					this.OnRefusjon3ApplicationConfigurationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanUndo", DbType="Bit NOT NULL")]
		public bool CanUndo
		{
			get
			{
				return this._CanUndo;
			}
			set
			{
				if ((this._CanUndo != value))
				{
					this.OnCanUndoChanging(value);
					this.SendPropertyChanging();
					this._CanUndo = value;
					this.SendPropertyChanged("CanUndo");
					this.OnCanUndoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL")]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}
		
		/// <summary>
		/// Required key to the owning PrescriptionEntity. It is written either directly, while the
		/// reference is untouched, or indirectly when PrescriptionEntity is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriptionId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid PrescriptionId
		{
			get
			{
				return this._PrescriptionId;
			}
			set
			{
				if ((this._PrescriptionId != value))
				{
					// Guarded like the other association keys: after PrescriptionEntity is loaded
					// or assigned, moving this version to another prescription must go through the
					// PrescriptionEntity property, or this throws.
					if (this._PrescriptionEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPrescriptionIdChanging(value);
					this.SendPropertyChanging();
					this._PrescriptionId = value;
					this.SendPropertyChanged("PrescriptionId");
					this.OnPrescriptionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentStartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> TreatmentStartDate
		{
			get
			{
				return this._TreatmentStartDate;
			}
			set
			{
				if ((this._TreatmentStartDate != value))
				{
					this.OnTreatmentStartDateChanging(value);
					this.SendPropertyChanging();
					this._TreatmentStartDate = value;
					this.SendPropertyChanged("TreatmentStartDate");
					this.OnTreatmentStartDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentStopDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> TreatmentStopDate
		{
			get
			{
				return this._TreatmentStopDate;
			}
			set
			{
				if ((this._TreatmentStopDate != value))
				{
					this.OnTreatmentStopDateChanging(value);
					this.SendPropertyChanging();
					this._TreatmentStopDate = value;
					this.SendPropertyChanged("TreatmentStopDate");
					this.OnTreatmentStopDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentStopComment", DbType="NVarChar(MAX)")]
		public string TreatmentStopComment
		{
			get
			{
				return this._TreatmentStopComment;
			}
			set
			{
				if ((this._TreatmentStopComment != value))
				{
					this.OnTreatmentStopCommentChanging(value);
					this.SendPropertyChanging();
					this._TreatmentStopComment = value;
					this.SendPropertyChanged("TreatmentStopComment");
					this.OnTreatmentStopCommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentStopActionTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> TreatmentStopActionTime
		{
			get
			{
				return this._TreatmentStopActionTime;
			}
			set
			{
				if ((this._TreatmentStopActionTime != value))
				{
					this.OnTreatmentStopActionTimeChanging(value);
					this.SendPropertyChanging();
					this._TreatmentStopActionTime = value;
					this.SendPropertyChanged("TreatmentStopActionTime");
					this.OnTreatmentStopActionTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// No Name is given in the ColumnAttribute, so LINQ to SQL takes the column name from the
		/// property name. Renaming TreamentStoppedActivelyByUser, or any property here, without
		/// adding Name= would make it map to a different column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreamentStoppedActivelyByUser", DbType="Bit")]
		public System.Nullable<bool> TreamentStoppedActivelyByUser
		{
			get
			{
				return this._TreamentStoppedActivelyByUser;
			}
			set
			{
				if ((this._TreamentStoppedActivelyByUser != value))
				{
					this.OnTreamentStoppedActivelyByUserChanging(value);
					this.SendPropertyChanging();
					this._TreamentStoppedActivelyByUser = value;
					this.SendPropertyChanged("TreamentStoppedActivelyByUser");
					this.OnTreamentStoppedActivelyByUserChanged();
				}
			}
		}
		
		/// <summary>
		/// This key has no association in this class, so its setter has no guard, and nothing here
		/// checks that the referenced row exists.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentDiscontinuationId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> TreatmentDiscontinuationId
		{
			get
			{
				return this._TreatmentDiscontinuationId;
			}
			set
			{
				if ((this._TreatmentDiscontinuationId != value))
				{
					this.OnTreatmentDiscontinuationIdChanging(value);
					this.SendPropertyChanging();
					this._TreatmentDiscontinuationId = value;
					this.SendPropertyChanged("TreatmentDiscontinuationId");
					this.OnTreatmentDiscontinuationIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Required flag, so a new instance reports false until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasReferenceNumber", DbType="Bit NOT NULL")]
		public bool HasReferenceNumber
		{
			get
			{
				return this._HasReferenceNumber;
			}
			set
			{
				if ((this._HasReferenceNumber != value))
				{
					this.OnHasReferenceNumberChanging(value);
					this.SendPropertyChanging();
					this._HasReferenceNumber = value;
					this.SendPropertyChanged("HasReferenceNumber");
					this.OnHasReferenceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductGroup", DbType="NVarChar(10)")]
		public string ProductGroup
		{
			get
			{
				return this._ProductGroup;
			}
			set
			{
				if ((this._ProductGroup != value))
				{
					this.OnProductGroupChanging(value);
					this.SendPropertyChanging();
					this._ProductGroup = value;
					this.SendPropertyChanged("ProductGroup");
					this.OnProductGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefKodeDN", DbType="NVarChar(MAX)")]
		public string RefKodeDN
		{
			get
			{
				return this._RefKodeDN;
			}
			set
			{
				if ((this._RefKodeDN != value))
				{
					this.OnRefKodeDNChanging(value);
					this.SendPropertyChanging();
					this._RefKodeDN = value;
					this.SendPropertyChanged("RefKodeDN");
					this.OnRefKodeDNChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefKodeS", DbType="NVarChar(50)")]
		public string RefKodeS
		{
			get
			{
				return this._RefKodeS;
			}
			set
			{
				if ((this._RefKodeS != value))
				{
					this.OnRefKodeSChanging(value);
					this.SendPropertyChanging();
					this._RefKodeS = value;
					this.SendPropertyChanged("RefKodeS");
					this.OnRefKodeSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortDosingDN", DbType="NVarChar(250)")]
		public string ShortDosingDN
		{
			get
			{
				return this._ShortDosingDN;
			}
			set
			{
				if ((this._ShortDosingDN != value))
				{
					this.OnShortDosingDNChanging(value);
					this.SendPropertyChanging();
					this._ShortDosingDN = value;
					this.SendPropertyChanged("ShortDosingDN");
					this.OnShortDosingDNChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForholdsregelVedInntakDN", DbType="NVarChar(100)")]
		public string ForholdsregelVedInntakDN
		{
			get
			{
				return this._ForholdsregelVedInntakDN;
			}
			set
			{
				if ((this._ForholdsregelVedInntakDN != value))
				{
					this.OnForholdsregelVedInntakDNChanging(value);
					this.SendPropertyChanging();
					this._ForholdsregelVedInntakDN = value;
					this.SendPropertyChanged("ForholdsregelVedInntakDN");
					this.OnForholdsregelVedInntakDNChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForholdsregelVedInntakS", DbType="NVarChar(50)")]
		public string ForholdsregelVedInntakS
		{
			get
			{
				return this._ForholdsregelVedInntakS;
			}
			set
			{
				if ((this._ForholdsregelVedInntakS != value))
				{
					this.OnForholdsregelVedInntakSChanging(value);
					this.SendPropertyChanging();
					this._ForholdsregelVedInntakS = value;
					this.SendPropertyChanged("ForholdsregelVedInntakS");
					this.OnForholdsregelVedInntakSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FestRecordId", DbType="NVarChar(50)")]
		public string FestRecordId
		{
			get
			{
				return this._FestRecordId;
			}
			set
			{
				if ((this._FestRecordId != value))
				{
					this.OnFestRecordIdChanging(value);
					this.SendPropertyChanging();
					this._FestRecordId = value;
					this.SendPropertyChanged("FestRecordId");
					this.OnFestRecordIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FestSlvNotificationLatestUpdateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> FestSlvNotificationLatestUpdateTime
		{
			get
			{
				return this._FestSlvNotificationLatestUpdateTime;
			}
			set
			{
				if ((this._FestSlvNotificationLatestUpdateTime != value))
				{
					this.OnFestSlvNotificationLatestUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._FestSlvNotificationLatestUpdateTime = value;
					this.SendPropertyChanged("FestSlvNotificationLatestUpdateTime");
					this.OnFestSlvNotificationLatestUpdateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FestConditionLatestUpdateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> FestConditionLatestUpdateTime
		{
			get
			{
				return this._FestConditionLatestUpdateTime;
			}
			set
			{
				if ((this._FestConditionLatestUpdateTime != value))
				{
					this.OnFestConditionLatestUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._FestConditionLatestUpdateTime = value;
					this.SendPropertyChanged("FestConditionLatestUpdateTime");
					this.OnFestConditionLatestUpdateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReasonForIgnoringCaveWarning", DbType="NVarChar(200)")]
		public string ReasonForIgnoringCaveWarning
		{
			get
			{
				return this._ReasonForIgnoringCaveWarning;
			}
			set
			{
				if ((this._ReasonForIgnoringCaveWarning != value))
				{
					this.OnReasonForIgnoringCaveWarningChanging(value);
					this.SendPropertyChanging();
					this._ReasonForIgnoringCaveWarning = value;
					this.SendPropertyChanged("ReasonForIgnoringCaveWarning");
					this.OnReasonForIgnoringCaveWarningChanged();
				}
			}
		}
		
		/// <summary>
		/// Required user key tied to _User1 and exposed as UserEntityCreatedBy.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid CreatedBy
		{
			get
			{
				return this._CreatedBy;
			}
			set
			{
				if ((this._CreatedBy != value))
				{
					// Guarded by _User1: after UserEntityCreatedBy has been read or assigned, the
					// creating user can only be changed through that reference.
					if (this._User1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCreatedByChanging(value);
					this.SendPropertyChanging();
					this._CreatedBy = value;
					this.SendPropertyChanged("CreatedBy");
					this.OnCreatedByChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional key naming the address-register row, kept in step with
		/// AdresseRegisterItemEntity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryAgentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> DeliveryAgentId
		{
			get
			{
				return this._DeliveryAgentId;
			}
			set
			{
				if ((this._DeliveryAgentId != value))
				{
					// The guard checks _AdresseRegisterItemEntity, the reference this key feeds,
					// not a user reference, since DeliveryAgentId joins to
					// AdresseRegisterItemEntity.Id.
					if (this._AdresseRegisterItemEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDeliveryAgentIdChanging(value);
					this.SendPropertyChanging();
					this._DeliveryAgentId = value;
					this.SendPropertyChanged("DeliveryAgentId");
					this.OnDeliveryAgentIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSlvApplicationSent", DbType="Bit NOT NULL")]
		public bool IsSlvApplicationSent
		{
			get
			{
				return this._IsSlvApplicationSent;
			}
			set
			{
				if ((this._IsSlvApplicationSent != value))
				{
					this.OnIsSlvApplicationSentChanging(value);
					this.SendPropertyChanging();
					this._IsSlvApplicationSent = value;
					this.SendPropertyChanged("IsSlvApplicationSent");
					this.OnIsSlvApplicationSentChanged();
				}
			}
		}
		
		/// <summary>
		/// No association is declared for this key, so it is stored with no reference guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreparationId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> PreparationId
		{
			get
			{
				return this._PreparationId;
			}
			set
			{
				if ((this._PreparationId != value))
				{
					this.OnPreparationIdChanging(value);
					this.SendPropertyChanging();
					this._PreparationId = value;
					this.SendPropertyChanged("PreparationId");
					this.OnPreparationIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional user key paired with _UserEntity, the unnumbered field, and exposed as
		/// UserEntityTreatmentStoppedBy.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentStoppedByUserId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> TreatmentStoppedByUserId
		{
			get
			{
				return this._TreatmentStoppedByUserId;
			}
			set
			{
				if ((this._TreatmentStoppedByUserId != value))
				{
					// The guard checks _UserEntity, not one of the numbered _User fields, matching
					// the association attribute on UserEntityTreatmentStoppedBy.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTreatmentStoppedByUserIdChanging(value);
					this.SendPropertyChanging();
					this._TreatmentStoppedByUserId = value;
					this.SendPropertyChanged("TreatmentStoppedByUserId");
					this.OnTreatmentStoppedByUserIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoseUnitV", DbType="NVarChar(10)")]
		public string DoseUnitV
		{
			get
			{
				return this._DoseUnitV;
			}
			set
			{
				if ((this._DoseUnitV != value))
				{
					this.OnDoseUnitVChanging(value);
					this.SendPropertyChanging();
					this._DoseUnitV = value;
					this.SendPropertyChanged("DoseUnitV");
					this.OnDoseUnitVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M1RfTechnicalErrorMessage", DbType="NVarChar(MAX)")]
		public string M1RfTechnicalErrorMessage
		{
			get
			{
				return this._M1RfTechnicalErrorMessage;
			}
			set
			{
				if ((this._M1RfTechnicalErrorMessage != value))
				{
					this.OnM1RfTechnicalErrorMessageChanging(value);
					this.SendPropertyChanging();
					this._M1RfTechnicalErrorMessage = value;
					this.SendPropertyChanged("M1RfTechnicalErrorMessage");
					this.OnM1RfTechnicalErrorMessageChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds a single character or null; any longer code cannot be represented by this type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M1RfTechnicalErrorCode", DbType="Char(1)")]
		public System.Nullable<char> M1RfTechnicalErrorCode
		{
			get
			{
				return this._M1RfTechnicalErrorCode;
			}
			set
			{
				if ((this._M1RfTechnicalErrorCode != value))
				{
					this.OnM1RfTechnicalErrorCodeChanging(value);
					this.SendPropertyChanging();
					this._M1RfTechnicalErrorCode = value;
					this.SendPropertyChanged("M1RfTechnicalErrorCode");
					this.OnM1RfTechnicalErrorCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M5RfTechnicalErrorMessage", DbType="NVarChar(MAX)")]
		public string M5RfTechnicalErrorMessage
		{
			get
			{
				return this._M5RfTechnicalErrorMessage;
			}
			set
			{
				if ((this._M5RfTechnicalErrorMessage != value))
				{
					this.OnM5RfTechnicalErrorMessageChanging(value);
					this.SendPropertyChanging();
					this._M5RfTechnicalErrorMessage = value;
					this.SendPropertyChanged("M5RfTechnicalErrorMessage");
					this.OnM5RfTechnicalErrorMessageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M5RfTechnicalErrorCode", DbType="Char(1)")]
		public System.Nullable<char> M5RfTechnicalErrorCode
		{
			get
			{
				return this._M5RfTechnicalErrorCode;
			}
			set
			{
				if ((this._M5RfTechnicalErrorCode != value))
				{
					this.OnM5RfTechnicalErrorCodeChanging(value);
					this.SendPropertyChanging();
					this._M5RfTechnicalErrorCode = value;
					this.SendPropertyChanged("M5RfTechnicalErrorCode");
					this.OnM5RfTechnicalErrorCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasNoFestCondition", DbType="Bit")]
		public System.Nullable<bool> HasNoFestCondition
		{
			get
			{
				return this._HasNoFestCondition;
			}
			set
			{
				if ((this._HasNoFestCondition != value))
				{
					this.OnHasNoFestConditionChanging(value);
					this.SendPropertyChanging();
					this._HasNoFestCondition = value;
					this.SendPropertyChanged("HasNoFestCondition");
					this.OnHasNoFestConditionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasNoFestSlvNotification", DbType="Bit")]
		public System.Nullable<bool> HasNoFestSlvNotification
		{
			get
			{
				return this._HasNoFestSlvNotification;
			}
			set
			{
				if ((this._HasNoFestSlvNotification != value))
				{
					this.OnHasNoFestSlvNotificationChanging(value);
					this.SendPropertyChanging();
					this._HasNoFestSlvNotification = value;
					this.SendPropertyChanged("HasNoFestSlvNotification");
					this.OnHasNoFestSlvNotificationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsibleOrganisation", DbType="NVarChar(MAX)")]
		public string ResponsibleOrganisation
		{
			get
			{
				return this._ResponsibleOrganisation;
			}
			set
			{
				if ((this._ResponsibleOrganisation != value))
				{
					this.OnResponsibleOrganisationChanging(value);
					this.SendPropertyChanging();
					this._ResponsibleOrganisation = value;
					this.SendPropertyChanged("ResponsibleOrganisation");
					this.OnResponsibleOrganisationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DischargeDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DischargeDate
		{
			get
			{
				return this._DischargeDate;
			}
			set
			{
				if ((this._DischargeDate != value))
				{
					this.OnDischargeDateChanging(value);
					this.SendPropertyChanging();
					this._DischargeDate = value;
					this.SendPropertyChanged("DischargeDate");
					this.OnDischargeDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeReason", DbType="NVarChar(MAX)")]
		public string ChangeReason
		{
			get
			{
				return this._ChangeReason;
			}
			set
			{
				if ((this._ChangeReason != value))
				{
					this.OnChangeReasonChanging(value);
					this.SendPropertyChanging();
					this._ChangeReason = value;
					this.SendPropertyChanged("ChangeReason");
					this.OnChangeReasonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(MAX)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.OnCommentChanging(value);
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					this.OnCommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product", DbType="NVarChar(10)")]
		public string Product
		{
			get
			{
				return this._Product;
			}
			set
			{
				if ((this._Product != value))
				{
					this.OnProductChanging(value);
					this.SendPropertyChanging();
					this._Product = value;
					this.SendPropertyChanged("Product");
					this.OnProductChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M8PrescriberHprId", DbType="NVarChar(MAX)")]
		public string M8PrescriberHprId
		{
			get
			{
				return this._M8PrescriberHprId;
			}
			set
			{
				if ((this._M8PrescriberHprId != value))
				{
					this.OnM8PrescriberHprIdChanging(value);
					this.SendPropertyChanging();
					this._M8PrescriberHprId = value;
					this.SendPropertyChanged("M8PrescriberHprId");
					this.OnM8PrescriberHprIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M8PrescriberName", DbType="NVarChar(MAX)")]
		public string M8PrescriberName
		{
			get
			{
				return this._M8PrescriberName;
			}
			set
			{
				if ((this._M8PrescriberName != value))
				{
					this.OnM8PrescriberNameChanging(value);
					this.SendPropertyChanging();
					this._M8PrescriberName = value;
					this.SendPropertyChanged("M8PrescriberName");
					this.OnM8PrescriberNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional user key paired with _User4.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecallRequestedBy", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> RecallRequestedBy
		{
			get
			{
				return this._RecallRequestedBy;
			}
			set
			{
				if ((this._RecallRequestedBy != value))
				{
					// After UserEntityRecallRequestedBy has been loaded or assigned, writing this
					// key directly throws.
					if (this._User4.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRecallRequestedByChanging(value);
					this.SendPropertyChanging();
					this._RecallRequestedBy = value;
					this.SendPropertyChanged("RecallRequestedBy");
					this.OnRecallRequestedByChanged();
				}
			}
		}
		
		/// <summary>
		/// One character or null, stored in a Char(1) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecallReason", DbType="Char(1)")]
		public System.Nullable<char> RecallReason
		{
			get
			{
				return this._RecallReason;
			}
			set
			{
				if ((this._RecallReason != value))
				{
					this.OnRecallReasonChanging(value);
					this.SendPropertyChanging();
					this._RecallReason = value;
					this.SendPropertyChanged("RecallReason");
					this.OnRecallReasonChanged();
				}
			}
		}
		
		/// <summary>
		/// Required user key paired with _User2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastEditedBy", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid LastEditedBy
		{
			get
			{
				return this._LastEditedBy;
			}
			set
			{
				if ((this._LastEditedBy != value))
				{
					// After UserEntityLastEditedBy has been loaded or assigned, writing this key
					// directly throws, so code that records the editor on a queried row should
					// assign the UserEntity instead.
					if (this._User2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnLastEditedByChanging(value);
					this.SendPropertyChanging();
					this._LastEditedBy = value;
					this.SendPropertyChanged("LastEditedBy");
					this.OnLastEditedByChanged();
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, so the stored count ranges from -32768 to 32767, and null means
		/// no value was recorded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberOfBloodsugarTests", DbType="SmallInt")]
		public System.Nullable<short> NumberOfBloodsugarTests
		{
			get
			{
				return this._NumberOfBloodsugarTests;
			}
			set
			{
				if ((this._NumberOfBloodsugarTests != value))
				{
					this.OnNumberOfBloodsugarTestsChanging(value);
					this.SendPropertyChanging();
					this._NumberOfBloodsugarTests = value;
					this.SendPropertyChanged("NumberOfBloodsugarTests");
					this.OnNumberOfBloodsugarTestsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsProposedToSeponate", DbType="Bit")]
		public System.Nullable<bool> IsProposedToSeponate
		{
			get
			{
				return this._IsProposedToSeponate;
			}
			set
			{
				if ((this._IsProposedToSeponate != value))
				{
					this.OnIsProposedToSeponateChanging(value);
					this.SendPropertyChanging();
					this._IsProposedToSeponate = value;
					this.SendPropertyChanged("IsProposedToSeponate");
					this.OnIsProposedToSeponateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMerged", DbType="Bit")]
		public System.Nullable<bool> IsMerged
		{
			get
			{
				return this._IsMerged;
			}
			set
			{
				if ((this._IsMerged != value))
				{
					this.OnIsMergedChanging(value);
					this.SendPropertyChanging();
					this._IsMerged = value;
					this.SendPropertyChanged("IsMerged");
					this.OnIsMergedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MergeDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> MergeDate
		{
			get
			{
				return this._MergeDate;
			}
			set
			{
				if ((this._MergeDate != value))
				{
					this.OnMergeDateChanging(value);
					this.SendPropertyChanging();
					this._MergeDate = value;
					this.SendPropertyChanged("MergeDate");
					this.OnMergeDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTreatmentPaused", DbType="Bit")]
		public System.Nullable<bool> IsTreatmentPaused
		{
			get
			{
				return this._IsTreatmentPaused;
			}
			set
			{
				if ((this._IsTreatmentPaused != value))
				{
					this.OnIsTreatmentPausedChanging(value);
					this.SendPropertyChanging();
					this._IsTreatmentPaused = value;
					this.SendPropertyChanged("IsTreatmentPaused");
					this.OnIsTreatmentPausedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentPausedReason", DbType="NVarChar(MAX)")]
		public string TreatmentPausedReason
		{
			get
			{
				return this._TreatmentPausedReason;
			}
			set
			{
				if ((this._TreatmentPausedReason != value))
				{
					this.OnTreatmentPausedReasonChanging(value);
					this.SendPropertyChanging();
					this._TreatmentPausedReason = value;
					this.SendPropertyChanged("TreatmentPausedReason");
					this.OnTreatmentPausedReasonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentStopReason", DbType="NVarChar(10)")]
		public string TreatmentStopReason
		{
			get
			{
				return this._TreatmentStopReason;
			}
			set
			{
				if ((this._TreatmentStopReason != value))
				{
					this.OnTreatmentStopReasonChanging(value);
					this.SendPropertyChanging();
					this._TreatmentStopReason = value;
					this.SendPropertyChanged("TreatmentStopReason");
					this.OnTreatmentStopReasonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultidoseStatus", DbType="NVarChar(10)")]
		public string MultidoseStatus
		{
			get
			{
				return this._MultidoseStatus;
			}
			set
			{
				if ((this._MultidoseStatus != value))
				{
					this.OnMultidoseStatusChanging(value);
					this.SendPropertyChanging();
					this._MultidoseStatus = value;
					this.SendPropertyChanged("MultidoseStatus");
					this.OnMultidoseStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UndoCheckpoint", DbType="Bit")]
		public System.Nullable<bool> UndoCheckpoint
		{
			get
			{
				return this._UndoCheckpoint;
			}
			set
			{
				if ((this._UndoCheckpoint != value))
				{
					this.OnUndoCheckpointChanging(value);
					this.SendPropertyChanging();
					this._UndoCheckpoint = value;
					this.SendPropertyChanged("UndoCheckpoint");
					this.OnUndoCheckpointChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotRecalledInRf", DbType="Bit")]
		public System.Nullable<bool> NotRecalledInRf
		{
			get
			{
				return this._NotRecalledInRf;
			}
			set
			{
				if ((this._NotRecalledInRf != value))
				{
					this.OnNotRecalledInRfChanging(value);
					this.SendPropertyChanging();
					this._NotRecalledInRf = value;
					this.SendPropertyChanged("NotRecalledInRf");
					this.OnNotRecalledInRfChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisableAutomaticCalculations", DbType="Bit")]
		public System.Nullable<bool> DisableAutomaticCalculations
		{
			get
			{
				return this._DisableAutomaticCalculations;
			}
			set
			{
				if ((this._DisableAutomaticCalculations != value))
				{
					this.OnDisableAutomaticCalculationsChanging(value);
					this.SendPropertyChanging();
					this._DisableAutomaticCalculations = value;
					this.SendPropertyChanged("DisableAutomaticCalculations");
					this.OnDisableAutomaticCalculationsChanged();
				}
			}
		}
		
		/// <summary>
		/// One character or null in a Char(1) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryMode", DbType="Char(1)")]
		public System.Nullable<char> DeliveryMode
		{
			get
			{
				return this._DeliveryMode;
			}
			set
			{
				if ((this._DeliveryMode != value))
				{
					this.OnDeliveryModeChanging(value);
					this.SendPropertyChanging();
					this._DeliveryMode = value;
					this.SendPropertyChanged("DeliveryMode");
					this.OnDeliveryModeChanged();
				}
			}
		}
		
		/// <summary>
		/// Required flag, unlike most of the later Bit columns, which are nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M253ChangedDeliveryMode", DbType="Bit NOT NULL")]
		public bool M253ChangedDeliveryMode
		{
			get
			{
				return this._M253ChangedDeliveryMode;
			}
			set
			{
				if ((this._M253ChangedDeliveryMode != value))
				{
					this.OnM253ChangedDeliveryModeChanging(value);
					this.SendPropertyChanging();
					this._M253ChangedDeliveryMode = value;
					this.SendPropertyChanged("M253ChangedDeliveryMode");
					this.OnM253ChangedDeliveryModeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiagnosisV", DbType="NVarChar(10)")]
		public string DiagnosisV
		{
			get
			{
				return this._DiagnosisV;
			}
			set
			{
				if ((this._DiagnosisV != value))
				{
					this.OnDiagnosisVChanging(value);
					this.SendPropertyChanging();
					this._DiagnosisV = value;
					this.SendPropertyChanged("DiagnosisV");
					this.OnDiagnosisVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiagnosisS", DbType="NVarChar(32)")]
		public string DiagnosisS
		{
			get
			{
				return this._DiagnosisS;
			}
			set
			{
				if ((this._DiagnosisS != value))
				{
					this.OnDiagnosisSChanging(value);
					this.SendPropertyChanging();
					this._DiagnosisS = value;
					this.SendPropertyChanged("DiagnosisS");
					this.OnDiagnosisSChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional user key paired with _User, the first user reference, exposed as
		/// UserEntityApprovedBy.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovedBy", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ApprovedBy
		{
			get
			{
				return this._ApprovedBy;
			}
			set
			{
				if ((this._ApprovedBy != value))
				{
					// After UserEntityApprovedBy has been loaded or assigned, writing this key
					// directly throws.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnApprovedByChanging(value);
					this.SendPropertyChanging();
					this._ApprovedBy = value;
					this.SendPropertyChanged("ApprovedBy");
					this.OnApprovedByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEpjMerged", DbType="Bit")]
		public System.Nullable<bool> IsEpjMerged
		{
			get
			{
				return this._IsEpjMerged;
			}
			set
			{
				if ((this._IsEpjMerged != value))
				{
					this.OnIsEpjMergedChanging(value);
					this.SendPropertyChanging();
					this._IsEpjMerged = value;
					this.SendPropertyChanged("IsEpjMerged");
					this.OnIsEpjMergedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UndoableVibItemId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> UndoableVibItemId
		{
			get
			{
				return this._UndoableVibItemId;
			}
			set
			{
				if ((this._UndoableVibItemId != value))
				{
					this.OnUndoableVibItemIdChanging(value);
					this.SendPropertyChanging();
					this._UndoableVibItemId = value;
					this.SendPropertyChanged("UndoableVibItemId");
					this.OnUndoableVibItemIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReplacedByLinking", DbType="Bit")]
		public System.Nullable<bool> ReplacedByLinking
		{
			get
			{
				return this._ReplacedByLinking;
			}
			set
			{
				if ((this._ReplacedByLinking != value))
				{
					this.OnReplacedByLinkingChanging(value);
					this.SendPropertyChanging();
					this._ReplacedByLinking = value;
					this.SendPropertyChanged("ReplacedByLinking");
					this.OnReplacedByLinkingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDraftRecall", DbType="Bit")]
		public System.Nullable<bool> IsDraftRecall
		{
			get
			{
				return this._IsDraftRecall;
			}
			set
			{
				if ((this._IsDraftRecall != value))
				{
					this.OnIsDraftRecallChanging(value);
					this.SendPropertyChanging();
					this._IsDraftRecall = value;
					this.SendPropertyChanged("IsDraftRecall");
					this.OnIsDraftRecallChanged();
				}
			}
		}
		
		/// <summary>
		/// SmallInt column: values must fit in a short, and null means no draft state is recorded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentDraftState", DbType="SmallInt")]
		public System.Nullable<short> CurrentDraftState
		{
			get
			{
				return this._CurrentDraftState;
			}
			set
			{
				if ((this._CurrentDraftState != value))
				{
					this.OnCurrentDraftStateChanging(value);
					this.SendPropertyChanging();
					this._CurrentDraftState = value;
					this.SendPropertyChanged("CurrentDraftState");
					this.OnCurrentDraftStateChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional user key paired with _User3.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreviousDraftCreatedBy", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> PreviousDraftCreatedBy
		{
			get
			{
				return this._PreviousDraftCreatedBy;
			}
			set
			{
				if ((this._PreviousDraftCreatedBy != value))
				{
					// After UserEntityPreviousDraftCreatedBy has been loaded or assigned, writing
					// this key directly throws.
					if (this._User3.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPreviousDraftCreatedByChanging(value);
					this.SendPropertyChanging();
					this._PreviousDraftCreatedBy = value;
					this.SendPropertyChanged("PreviousDraftCreatedBy");
					this.OnPreviousDraftCreatedByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerUserRole", DbType="NVarChar(100)")]
		public string OwnerUserRole
		{
			get
			{
				return this._OwnerUserRole;
			}
			set
			{
				if ((this._OwnerUserRole != value))
				{
					this.OnOwnerUserRoleChanging(value);
					this.SendPropertyChanging();
					this._OwnerUserRole = value;
					this.SendPropertyChanged("OwnerUserRole");
					this.OnOwnerUserRoleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemSource", DbType="NVarChar(7)")]
		public string ItemSource
		{
			get
			{
				return this._ItemSource;
			}
			set
			{
				if ((this._ItemSource != value))
				{
					this.OnItemSourceChanging(value);
					this.SendPropertyChanging();
					this._ItemSource = value;
					this.SendPropertyChanged("ItemSource");
					this.OnItemSourceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmedIsNotFertile", DbType="Bit")]
		public System.Nullable<bool> ConfirmedIsNotFertile
		{
			get
			{
				return this._ConfirmedIsNotFertile;
			}
			set
			{
				if ((this._ConfirmedIsNotFertile != value))
				{
					this.OnConfirmedIsNotFertileChanging(value);
					this.SendPropertyChanging();
					this._ConfirmedIsNotFertile = value;
					this.SendPropertyChanged("ConfirmedIsNotFertile");
					this.OnConfirmedIsNotFertileChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional key to HelfoApplicationEntity, updated either here or through that reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HelfoApplicationId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> HelfoApplicationId
		{
			get
			{
				return this._HelfoApplicationId;
			}
			set
			{
				if ((this._HelfoApplicationId != value))
				{
					// After HelfoApplicationEntity has been loaded or assigned, writing this key
					// directly throws.
					if (this._HelfoApplicationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnHelfoApplicationIdChanging(value);
					this.SendPropertyChanging();
					this._HelfoApplicationId = value;
					this.SendPropertyChanged("HelfoApplicationId");
					this.OnHelfoApplicationIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike M1DocumentId, this key is nullable, and it has no association or guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PublicM1DocumentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> PublicM1DocumentId
		{
			get
			{
				return this._PublicM1DocumentId;
			}
			set
			{
				if ((this._PublicM1DocumentId != value))
				{
					this.OnPublicM1DocumentIdChanging(value);
					this.SendPropertyChanging();
					this._PublicM1DocumentId = value;
					this.SendPropertyChanged("PublicM1DocumentId");
					this.OnPublicM1DocumentIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasAkJournal", DbType="Bit")]
		public System.Nullable<bool> HasAkJournal
		{
			get
			{
				return this._HasAkJournal;
			}
			set
			{
				if ((this._HasAkJournal != value))
				{
					this.OnHasAkJournalChanging(value);
					this.SendPropertyChanging();
					this._HasAkJournal = value;
					this.SendPropertyChanged("HasAkJournal");
					this.OnHasAkJournalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EpjStatus", DbType="SmallInt")]
		public System.Nullable<short> EpjStatus
		{
			get
			{
				return this._EpjStatus;
			}
			set
			{
				if ((this._EpjStatus != value))
				{
					this.OnEpjStatusChanging(value);
					this.SendPropertyChanging();
					this._EpjStatus = value;
					this.SendPropertyChanged("EpjStatus");
					this.OnEpjStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as text of up to 36 characters rather than as a UniqueIdentifier, so values are
		/// not checked for any particular format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EpjId", DbType="NVarChar(36)")]
		public string EpjId
		{
			get
			{
				return this._EpjId;
			}
			set
			{
				if ((this._EpjId != value))
				{
					this.OnEpjIdChanging(value);
					this.SendPropertyChanging();
					this._EpjId = value;
					this.SendPropertyChanged("EpjId");
					this.OnEpjIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DischargeState", DbType="SmallInt")]
		public System.Nullable<short> DischargeState
		{
			get
			{
				return this._DischargeState;
			}
			set
			{
				if ((this._DischargeState != value))
				{
					this.OnDischargeStateChanging(value);
					this.SendPropertyChanging();
					this._DischargeState = value;
					this.SendPropertyChanged("DischargeState");
					this.OnDischargeStateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentStoppedRemotely", DbType="Bit")]
		public System.Nullable<bool> TreatmentStoppedRemotely
		{
			get
			{
				return this._TreatmentStoppedRemotely;
			}
			set
			{
				if ((this._TreatmentStoppedRemotely != value))
				{
					this.OnTreatmentStoppedRemotelyChanging(value);
					this.SendPropertyChanging();
					this._TreatmentStoppedRemotely = value;
					this.SendPropertyChanged("TreatmentStoppedRemotely");
					this.OnTreatmentStoppedRemotelyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutomaticallyStopped", DbType="Bit")]
		public System.Nullable<bool> AutomaticallyStopped
		{
			get
			{
				return this._AutomaticallyStopped;
			}
			set
			{
				if ((this._AutomaticallyStopped != value))
				{
					this.OnAutomaticallyStoppedChanging(value);
					this.SendPropertyChanging();
					this._AutomaticallyStopped = value;
					this.SendPropertyChanged("AutomaticallyStopped");
					this.OnAutomaticallyStoppedChanged();
				}
			}
		}
		
		/// <summary>
		/// The longest bounded name column in the class, at 255 characters, and it is not checked
		/// in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentStoppedByExternalName", DbType="nvarchar(255)")]
		public string TreatmentStoppedByExternalName
		{
			get
			{
				return this._TreatmentStoppedByExternalName;
			}
			set
			{
				if ((this._TreatmentStoppedByExternalName != value))
				{
					this.OnTreatmentStoppedByExternalNameChanging(value);
					this.SendPropertyChanging();
					this._TreatmentStoppedByExternalName = value;
					this.SendPropertyChanged("TreatmentStoppedByExternalName");
					this.OnTreatmentStoppedByExternalNameChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey Id is matched against the child's PrescriptionVersionsId, with a plural
		/// Versions. The FEST-condition and anticoagulant children use PrescriptionVersionId
		/// instead, and audit subjects use SourceVersionId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionVersionEntity_PrescriptionSortedStrengthEntity", Storage="_PrescriptionSortedStrengthEntities", ThisKey="Id", OtherKey="PrescriptionVersionsId")]
		public EntitySet<PrescriptionSortedStrengthEntity> PrescriptionSortedStrengthEntities
		{
			get
			{
				return this._PrescriptionSortedStrengthEntities;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping in the
				// object passed, so the attach and detach callbacks from the constructor still run
				// for each item added or removed.
				this._PrescriptionSortedStrengthEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Children here join on PrescriptionVersionId; the same Assign rule applies to the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionVersionEntity_PrescriptionFestConditionEntity", Storage="_PrescriptionFestConditionEntities", ThisKey="Id", OtherKey="PrescriptionVersionId")]
		public EntitySet<PrescriptionFestConditionEntity> PrescriptionFestConditionEntities
		{
			get
			{
				return this._PrescriptionFestConditionEntities;
			}
			set
			{
				this._PrescriptionFestConditionEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// IsUnique with IsForeignKey=false marks this as the parent side of a one-to-one link: at
		/// most one anticoagulant row points to this version, and no key on this entity changes
		/// when it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionVersionEntity_PrescriptionAnticoagulantEntity", Storage="_PrescriptionAnticoagulantEntity", ThisKey="Id", OtherKey="PrescriptionVersionId", IsUnique=true, IsForeignKey=false)]
		public PrescriptionAnticoagulantEntity PrescriptionAnticoagulantEntity
		{
			get
			{
				return this._PrescriptionAnticoagulantEntity.Entity;
			}
			set
			{
				PrescriptionAnticoagulantEntity previousValue = this._PrescriptionAnticoagulantEntity.Entity;
				// The setter runs when the new entity differs from the current one, or when the
				// reference has never been loaded or assigned. The second case ensures that even
				// assigning null to an untouched reference marks it as assigned, which then
				// activates the reference guards in the key setters for the associations that have
				// one.
				if (((previousValue != value) 
							|| (this._PrescriptionAnticoagulantEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// A single PropertyChanging covers the whole swap, so the tracker records this
					// entity as modified before either end is touched.
					if ((previousValue != null))
					{
						// This side is cleared before the old child's back reference is reset, so
						// if that reset calls back into this setter with null, the equality guard
						// finds nothing left to change and the calls do not recurse.
						this._PrescriptionAnticoagulantEntity.Entity = null;
						previousValue.PrescriptionVersionEntity = null;
					}
					// The new child is stored on this side first, then given its back reference.
					// If that assignment calls back here with the same entity, the guard sees it
					// is already set and returns.
					this._PrescriptionAnticoagulantEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntity = this;
					}
					this.SendPropertyChanged("PrescriptionAnticoagulantEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionVersionEntity_PrescriptionAuditSubjectEntity", Storage="_PrescriptionAuditSubjectEntities", ThisKey="Id", OtherKey="SourceVersionId")]
		public EntitySet<PrescriptionAuditSubjectEntity> PrescriptionAuditSubjectEntities
		{
			get
			{
				return this._PrescriptionAuditSubjectEntities;
			}
			set
			{
				this._PrescriptionAuditSubjectEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey=true means this row holds the key: DeliveryAgentId joins to the
		/// address-register row's Id, and the parent lists this version in its
		/// PrescriptionVersionEntities.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AdresseRegisterItemEntity_PrescriptionVersionEntity", Storage="_AdresseRegisterItemEntity", ThisKey="DeliveryAgentId", OtherKey="Id", IsForeignKey=true)]
		public AdresseRegisterItemEntity AdresseRegisterItemEntity
		{
			get
			{
				return this._AdresseRegisterItemEntity.Entity;
			}
			set
			{
				AdresseRegisterItemEntity previousValue = this._AdresseRegisterItemEntity.Entity;
				// For the behaviour of this guard, including the never-assigned case, see the
				// anticoagulant setter.
				if (((previousValue != value) 
							|| (this._AdresseRegisterItemEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing this reference before removing this version from the old
						// parent's collection means that any callback the removal triggers finds
						// the reference already null and returns without work.
						this._AdresseRegisterItemEntity.Entity = null;
						previousValue.PrescriptionVersionEntities.Remove(this);
					}
					this._AdresseRegisterItemEntity.Entity = value;
					if ((value != null))
					{
						// The new parent's collection gains this version after the reference is
						// set, so a callback from Add that assigns the same parent back stops at
						// the equality guard.
						value.PrescriptionVersionEntities.Add(this);
						// The key field is written directly, bypassing the DeliveryAgentId setter.
						// That avoids its reference guard, which would throw now that the
						// reference is assigned, and it also means no DeliveryAgentId hooks or
						// change event fire, only the AdresseRegisterItemEntity event.
						this._DeliveryAgentId = value.Id;
					}
					else
					{
						// Removing the address-register row also empties the key, so a later save
						// writes NULL to DeliveryAgentId.
						this._DeliveryAgentId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("AdresseRegisterItemEntity");
				}
			}
		}
		
		/// <summary>
		/// Joins FreetextMedicationId to the free-text medication's Id. The set and clear steps
		/// match AdresseRegisterItemEntity's, with the key written straight into
		/// _FreetextMedicationId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FreeTextMedicationEntity_PrescriptionVersionEntity", Storage="_FreeTextMedicationEntity", ThisKey="FreetextMedicationId", OtherKey="Id", IsForeignKey=true)]
		public FreeTextMedicationEntity FreeTextMedicationEntity
		{
			get
			{
				return this._FreeTextMedicationEntity.Entity;
			}
			set
			{
				FreeTextMedicationEntity previousValue = this._FreeTextMedicationEntity.Entity;
				if (((previousValue != value) 
							|| (this._FreeTextMedicationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._FreeTextMedicationEntity.Entity = null;
						previousValue.PrescriptionVersionEntities.Remove(this);
					}
					this._FreeTextMedicationEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntities.Add(this);
						// The key is copied from the new entity's Id at assignment time; if that
						// Id changes afterwards, this field keeps the old value.
						this._FreetextMedicationId = value.Id;
					}
					else
					{
						this._FreetextMedicationId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("FreeTextMedicationEntity");
				}
			}
		}
		
		/// <summary>
		/// Joins HelfoApplicationId to the Helfo application's Id, using the same swap order as the
		/// other parent references.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelfoApplicationEntity_PrescriptionVersionEntity", Storage="_HelfoApplicationEntity", ThisKey="HelfoApplicationId", OtherKey="Id", IsForeignKey=true)]
		public HelfoApplicationEntity HelfoApplicationEntity
		{
			get
			{
				return this._HelfoApplicationEntity.Entity;
			}
			set
			{
				HelfoApplicationEntity previousValue = this._HelfoApplicationEntity.Entity;
				if (((previousValue != value) 
							|| (this._HelfoApplicationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._HelfoApplicationEntity.Entity = null;
						previousValue.PrescriptionVersionEntities.Remove(this);
					}
					this._HelfoApplicationEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntities.Add(this);
						// Direct field write, so OnHelfoApplicationIdChanging and
						// OnHelfoApplicationIdChanged are not called when the key changes by this
						// route.
						this._HelfoApplicationId = value.Id;
					}
					else
					{
						this._HelfoApplicationId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("HelfoApplicationEntity");
				}
			}
		}
		
		/// <summary>
		/// Joins the required PrescriptionId to the owning prescription, which lists its versions
		/// in PrescriptionVersionEntities.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionVersionEntity", Storage="_PrescriptionEntity", ThisKey="PrescriptionId", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionEntity PrescriptionEntity
		{
			get
			{
				return this._PrescriptionEntity.Entity;
			}
			set
			{
				PrescriptionEntity previousValue = this._PrescriptionEntity.Entity;
				if (((previousValue != value) 
							|| (this._PrescriptionEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PrescriptionEntity.Entity = null;
						previousValue.PrescriptionVersionEntities.Remove(this);
					}
					this._PrescriptionEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntities.Add(this);
						this._PrescriptionId = value.Id;
					}
					else
					{
						// PrescriptionId is a non-nullable Guid, so clearing the reference can
						// only reset it to Guid's default rather than to null. The row then no
						// longer names its prescription until a new one is assigned.
						this._PrescriptionId = default(System.Guid);
					}
					this.SendPropertyChanged("PrescriptionEntity");
				}
			}
		}
		
		/// <summary>
		/// The first of six user associations. _User with ApprovedBy feeds the user's unnumbered
		/// PrescriptionVersionEntities collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionVersionEntity", Storage="_User", ThisKey="ApprovedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntityApprovedBy
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				UserEntity previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.PrescriptionVersionEntities.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntities.Add(this);
						this._ApprovedBy = value.Id;
					}
					else
					{
						this._ApprovedBy = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("UserEntityApprovedBy");
				}
			}
		}
		
		/// <summary>
		/// The association name ends in 1, and the user side of this link is
		/// PrescriptionVersionEntities1, keyed by CreatedBy.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionVersionEntity1", Storage="_User1", ThisKey="CreatedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntityCreatedBy
		{
			get
			{
				return this._User1.Entity;
			}
			set
			{
				UserEntity previousValue = this._User1.Entity;
				if (((previousValue != value) 
							|| (this._User1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User1.Entity = null;
						// Uses the numbered collection PrescriptionVersionEntities1; swapping in
						// another numbered collection would file this version under the wrong user
						// role.
						previousValue.PrescriptionVersionEntities1.Remove(this);
					}
					this._User1.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntities1.Add(this);
						this._CreatedBy = value.Id;
					}
					else
					{
						// CreatedBy is non-nullable, so a null user resets it to Guid's default
						// rather than to null.
						this._CreatedBy = default(System.Guid);
					}
					this.SendPropertyChanged("UserEntityCreatedBy");
				}
			}
		}
		
		/// <summary>
		/// Pairs _User2, LastEditedBy and the user's PrescriptionVersionEntities2.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionVersionEntity2", Storage="_User2", ThisKey="LastEditedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntityLastEditedBy
		{
			get
			{
				return this._User2.Entity;
			}
			set
			{
				UserEntity previousValue = this._User2.Entity;
				if (((previousValue != value) 
							|| (this._User2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User2.Entity = null;
						previousValue.PrescriptionVersionEntities2.Remove(this);
					}
					this._User2.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntities2.Add(this);
						this._LastEditedBy = value.Id;
					}
					else
					{
						// LastEditedBy is also non-nullable, so clearing the user resets it to
						// Guid's default.
						this._LastEditedBy = default(System.Guid);
					}
					this.SendPropertyChanged("UserEntityLastEditedBy");
				}
			}
		}
		
		/// <summary>
		/// Pairs _User3, PreviousDraftCreatedBy and the user's PrescriptionVersionEntities3; the
		/// key is nullable, so clearing stores null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionVersionEntity3", Storage="_User3", ThisKey="PreviousDraftCreatedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntityPreviousDraftCreatedBy
		{
			get
			{
				return this._User3.Entity;
			}
			set
			{
				UserEntity previousValue = this._User3.Entity;
				if (((previousValue != value) 
							|| (this._User3.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User3.Entity = null;
						previousValue.PrescriptionVersionEntities3.Remove(this);
					}
					this._User3.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntities3.Add(this);
						this._PreviousDraftCreatedBy = value.Id;
					}
					else
					{
						this._PreviousDraftCreatedBy = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("UserEntityPreviousDraftCreatedBy");
				}
			}
		}
		
		/// <summary>
		/// Pairs _User4, RecallRequestedBy and the user's PrescriptionVersionEntities4.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionVersionEntity4", Storage="_User4", ThisKey="RecallRequestedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntityRecallRequestedBy
		{
			get
			{
				return this._User4.Entity;
			}
			set
			{
				UserEntity previousValue = this._User4.Entity;
				if (((previousValue != value) 
							|| (this._User4.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User4.Entity = null;
						previousValue.PrescriptionVersionEntities4.Remove(this);
					}
					this._User4.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntities4.Add(this);
						this._RecallRequestedBy = value.Id;
					}
					else
					{
						this._RecallRequestedBy = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("UserEntityRecallRequestedBy");
				}
			}
		}
		
		/// <summary>
		/// Pairs the unnumbered _UserEntity field with TreatmentStoppedByUserId and the user's
		/// PrescriptionVersionEntities5, the last of the numbered collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionVersionEntity5", Storage="_UserEntity", ThisKey="TreatmentStoppedByUserId", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntityTreatmentStoppedBy
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				UserEntity previousValue = this._UserEntity.Entity;
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserEntity.Entity = null;
						previousValue.PrescriptionVersionEntities5.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionVersionEntities5.Add(this);
						this._TreatmentStoppedByUserId = value.Id;
					}
					else
					{
						this._TreatmentStoppedByUserId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("UserEntityTreatmentStoppedBy");
				}
			}
		}
		
		/// <summary>
		/// Raised before any column, reference or child collection changes, always with an empty
		/// property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a change, with the property name; for association swaps the name is the
		/// reference property, never the key column it updated.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can intercept every pre-change notice, including those from the
		/// attach and detach callbacks.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no handler attached, as on an instance no DataContext tracks, nothing is raised
			// and the setters only store values.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Creates a new args object for each raise because the name differs per property,
				// unlike the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// EntitySet calls this when a strength row is added. Raising PropertyChanging first marks
		/// this parent as touched, then the child's back reference is pointed here.
		/// </summary>
		private void attach_PrescriptionSortedStrengthEntities(PrescriptionSortedStrengthEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionVersionEntity = this;
		}
		
		/// <summary>
		/// The mirror of attach: called on removal, it clears the child's back reference after
		/// notifying, leaving the child with no parent version.
		/// </summary>
		private void detach_PrescriptionSortedStrengthEntities(PrescriptionSortedStrengthEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionVersionEntity = null;
		}
		
		/// <summary>
		/// The same pattern for FEST-condition children, wired to their set in the constructor.
		/// </summary>
		private void attach_PrescriptionFestConditionEntities(PrescriptionFestConditionEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionVersionEntity = this;
		}
		
		private void detach_PrescriptionFestConditionEntities(PrescriptionFestConditionEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionVersionEntity = null;
		}
		
		/// <summary>
		/// Audit-subject children use the same attach pattern, even though their key column is
		/// SourceVersionId.
		/// </summary>
		private void attach_PrescriptionAuditSubjectEntities(PrescriptionAuditSubjectEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionVersionEntity = this;
		}
		
		/// <summary>
		/// Clears the audit-subject child's back reference when it leaves this set.
		/// </summary>
		private void detach_PrescriptionAuditSubjectEntities(PrescriptionAuditSubjectEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionVersionEntity = null;
		}
		
		///Creates a cloned version of itself with a new Id and Created set to newStateChangedDate.
		///All internal state is cloned to the new entity version.
		public PrescriptionVersionEntity CloneWithNewIdAndDate(System.Guid newId, System.DateTime newStateChangedDate)
		{
			// Create new prescription instance.
			PrescriptionVersionEntity clone = new PrescriptionVersionEntity();
			
			// Clone all members that are non-Entity types.
			foreach (PropertyInfo currentProp in GetType().GetProperties())
			{
				// The inner loop scans the clone's properties for one with the same name. Since
				// both objects are PrescriptionVersionEntity when this is not a subclass, every
				// outer property finds its twin, and each pass costs up to one full scan of the
				// property list.
				foreach (PropertyInfo cloneProp in clone.GetType().GetProperties())
				{
					// The filter goes by type name: Guid, String, Boolean, DateTime, Decimal,
					// Char, Int16 and Nullable`1 pass, while EntitySet`1, UserEntity,
					// PrescriptionEntity and the other related types contain "Entity" and are
					// skipped. So key values such as PrescriptionId and CreatedBy are copied, but
					// no related or child objects are, and the clone starts with empty child sets
					// and untouched references.
					if (currentProp.Name == cloneProp.Name
						&& !currentProp.PropertyType.Name.Contains("Entity"))
					{
						// The copy goes through the public setters, so the clone's hooks and
						// change events fire for each differing value. The key setters do not
						// throw, because a new instance's references are unassigned. Values equal
						// to the clone's defaults, such as a false IsLocked or a null Comment, are
						// skipped by the equality guard. Every matched property needs a public
						// setter, or GetSetMethod returns null.
						cloneProp.GetSetMethod().Invoke(clone,
							new object[] { currentProp.GetGetMethod().Invoke(this, null) });
						// Stops the inner scan as soon as the matching name is copied, since
						// property names are unique on the type.
						break;
					}
				}	
			}
			
			// Change Id and Created to the new values.
			clone.Id = newId;
			// Only Created is replaced; CreateTime and every other copied column keep the source's
			// values.
			clone.Created = newStateChangedDate;
			
			// The clone is not attached to any DataContext here; the caller decides whether to
			// insert it as a new row.
			return clone;
		}
	}
}
#pragma warning restore 1591
