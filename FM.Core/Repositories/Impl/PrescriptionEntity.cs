/*
 * Maps one row of the dbo.Prescriptions table to an object that LINQ to SQL can load, track and
 * save, with one property per column and one per association. Every column setter does nothing
 * when the value is unchanged; otherwise it raises PropertyChanging before the field is written
 * and PropertyChanged after, so a change tracker can capture the old state first. The four
 * foreign-key columns (TreatmentId, RegisteredBy, RequestedBy, DeletedBy) refuse a new raw id once
 * their matching EntityRef has been loaded or assigned. The association setters instead keep both
 * sides of each link in step. The nine child collections route adds and removes through attach and
 * detach handlers that set each child's PrescriptionEntity back-reference.
 */
#pragma warning disable 1591

namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Prescriptions")]
	public partial class PrescriptionEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is reused for every PropertyChanging notification. Its property name
		/// is empty, so listeners learn that something on this entity is about to change but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary-key backing field. It is also ThisKey for all nine child associations, each
		/// matched against the child's PrescriptionId.
		/// </summary>
		private System.Guid _Id;
		
		/// <summary>
		/// Nullable id with no association in this class, so its setter has no foreign-key guard.
		/// </summary>
		private System.Nullable<System.Guid> _LastVibItemId;
		
		/// <summary>
		/// Backing field for the foreign key of the TreatmentEntity association. The
		/// TreatmentEntity setter writes it directly so that the TreatmentId guard is not tripped.
		/// </summary>
		private System.Nullable<System.Guid> _TreatmentId;
		
		/// <summary>
		/// Bit NOT NULL columns map to plain bool, so a new entity starts with false in each of
		/// these flags until they are set.
		/// </summary>
		private bool _IsLib;
		
		private bool _IsNib;
		
		private bool _IsFib;
		
		private bool _IsHeadOfHistoryChain;
		
		private string _ReseptRfId;
		
		/// <summary>
		/// Nullable bool gives three states: null, false and true. The setter's != comparison
		/// treats null to false as a real change and raises both events.
		/// </summary>
		private System.Nullable<bool> _IsDeleted;
		
		private System.Nullable<System.DateTime> _DeletedTime;
		
		/// <summary>
		/// Foreign key paired with the _UserEntity reference (association
		/// UserEntity_PrescriptionEntity2), not with _User or _User1.
		/// </summary>
		private System.Nullable<System.Guid> _DeletedBy;
		
		private string _DeletedForReason;
		
		/// <summary>
		/// Non-nullable foreign key paired with the _User reference. When User is cleared it falls
		/// back to the default Guid rather than null.
		/// </summary>
		private System.Guid _RegisteredBy;
		
		private string _Atc;
		
		/// <summary>
		/// Char(1) column mapped to a nullable char, so a null column value stays distinct from any
		/// character.
		/// </summary>
		private System.Nullable<char> _MedicationType;
		
		private string _MedicationId;
		
		private bool _IsTemplate;
		
		/// <summary>
		/// Foreign key paired with the _User1 reference (association
		/// UserEntity_PrescriptionEntity1).
		/// </summary>
		private System.Nullable<System.Guid> _RequestedBy;
		
		private string _NewReseptId;
		
		private System.Nullable<char> _MultidoseReseptType;
		
		private System.Nullable<bool> _IsLaterEdit;
		
		private string _PrescriberName;
		
		private string _PrescriberHpr;
		
		private System.Nullable<System.Guid> _UndoParentVibItemId;
		
		private string _RefNr;
		
		private System.Nullable<bool> _IsDiscarded;
		
		private string _DiscardComment;
		
		/// <summary>
		/// Child collections, one per association keyed on Id. Each is created in the constructor
		/// with its own attach and detach handlers.
		/// </summary>
		private EntitySet<PrescriptionMedicationWarningIgnoreListEntity> _PrescriptionMedicationWarningIgnoreListEntities;
		
		private EntitySet<PrescriptionActiveIngredientEntity> _PrescriptionActiveIngredientEntities;
		
		private EntitySet<PrescriptionMessageEntity> _PrescriptionMessageEntities;
		
		private EntitySet<PrescriptionSlvStatusEntity> _PrescriptionSlvStatusEntities;
		
		private EntitySet<PrescriptionTemplateEntity> _PrescriptionTemplateEntities;
		
		private EntitySet<PrescriptionDeliverySummaryEntity> _PrescriptionDeliverySummaryEntities;
		
		private EntitySet<LibRemovalsListEntity> _LibRemovalsListEntities;
		
		private EntitySet<UserMailMessageEntity> _UserMailMessageEntities;
		
		private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities;
		
		/// <summary>
		/// Single-valued references. Three of them point at UserEntity and are told apart only by
		/// which key column each one drives.
		/// </summary>
		private EntityRef<TreatmentEntity> _TreatmentEntity;
		
		private EntityRef<UserEntity> _User;
		
		private EntityRef<UserEntity> _User1;
		
		private EntityRef<UserEntity> _UserEntity;
		
		/// <summary>
		/// Every EntitySet is built with this entity's attach and detach handlers, so adding to or
		/// removing from a collection updates the child's back-reference. The EntityRefs start at
		/// their default, with no loaded or assigned value, which is what lets the raw foreign-key
		/// setters be used before any association is touched.
		/// </summary>
		public PrescriptionEntity()
		{
			this._PrescriptionMedicationWarningIgnoreListEntities = new EntitySet<PrescriptionMedicationWarningIgnoreListEntity>(new Action<PrescriptionMedicationWarningIgnoreListEntity>(this.attach_PrescriptionMedicationWarningIgnoreListEntities), new Action<PrescriptionMedicationWarningIgnoreListEntity>(this.detach_PrescriptionMedicationWarningIgnoreListEntities));
			this._PrescriptionActiveIngredientEntities = new EntitySet<PrescriptionActiveIngredientEntity>(new Action<PrescriptionActiveIngredientEntity>(this.attach_PrescriptionActiveIngredientEntities), new Action<PrescriptionActiveIngredientEntity>(this.detach_PrescriptionActiveIngredientEntities));
			this._PrescriptionMessageEntities = new EntitySet<PrescriptionMessageEntity>(new Action<PrescriptionMessageEntity>(this.attach_PrescriptionMessageEntities), new Action<PrescriptionMessageEntity>(this.detach_PrescriptionMessageEntities));
			this._PrescriptionSlvStatusEntities = new EntitySet<PrescriptionSlvStatusEntity>(new Action<PrescriptionSlvStatusEntity>(this.attach_PrescriptionSlvStatusEntities), new Action<PrescriptionSlvStatusEntity>(this.detach_PrescriptionSlvStatusEntities));
			this._PrescriptionTemplateEntities = new EntitySet<PrescriptionTemplateEntity>(new Action<PrescriptionTemplateEntity>(this.attach_PrescriptionTemplateEntities), new Action<PrescriptionTemplateEntity>(this.detach_PrescriptionTemplateEntities));
			this._PrescriptionDeliverySummaryEntities = new EntitySet<PrescriptionDeliverySummaryEntity>(new Action<PrescriptionDeliverySummaryEntity>(this.attach_PrescriptionDeliverySummaryEntities), new Action<PrescriptionDeliverySummaryEntity>(this.detach_PrescriptionDeliverySummaryEntities));
			this._LibRemovalsListEntities = new EntitySet<LibRemovalsListEntity>(new Action<LibRemovalsListEntity>(this.attach_LibRemovalsListEntities), new Action<LibRemovalsListEntity>(this.detach_LibRemovalsListEntities));
			this._UserMailMessageEntities = new EntitySet<UserMailMessageEntity>(new Action<UserMailMessageEntity>(this.attach_UserMailMessageEntities), new Action<UserMailMessageEntity>(this.detach_UserMailMessageEntities));
			this._PrescriptionVersionEntities = new EntitySet<PrescriptionVersionEntity>(new Action<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities), new Action<PrescriptionVersionEntity>(this.detach_PrescriptionVersionEntities));
			this._TreatmentEntity = default(EntityRef<TreatmentEntity>);
			this._User = default(EntityRef<UserEntity>);
			this._User1 = default(EntityRef<UserEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
		}
		
		/// <summary>
		/// Primary key, declared UniqueIdentifier NOT NULL. Assigning the Guid it already holds is
		/// a no-op and raises no events.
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
				if ((this._Id != value))
				{
					// Raised before the write so that a listener still sees the old value. Moving
					// it after the assignment would hand change tracking the new value as the
					// original.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastVibItemId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> LastVibItemId
		{
			get
			{
				return this._LastVibItemId;
			}
			set
			{
				if ((this._LastVibItemId != value))
				{
					this.SendPropertyChanging();
					this._LastVibItemId = value;
					this.SendPropertyChanged("LastVibItemId");
				}
			}
		}
		
		/// <summary>
		/// Nullable key of the treatment link. Setting it to null detaches the row from any
		/// treatment at the column level.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> TreatmentId
		{
			get
			{
				return this._TreatmentId;
			}
			set
			{
				if ((this._TreatmentId != value))
				{
					// Once TreatmentEntity has been loaded or assigned, changing the raw id would
					// leave the id and the object reference pointing at different rows, so this
					// throws ForeignKeyReferenceAlreadyHasValueException. The check sits inside
					// the inequality test, so reassigning the same id never throws. To move the
					// row, set TreatmentEntity instead.
					if (this._TreatmentEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TreatmentId = value;
					this.SendPropertyChanged("TreatmentId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLib", DbType="Bit NOT NULL")]
		public bool IsLib
		{
			get
			{
				return this._IsLib;
			}
			set
			{
				if ((this._IsLib != value))
				{
					this.SendPropertyChanging();
					this._IsLib = value;
					this.SendPropertyChanged("IsLib");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsNib", DbType="Bit NOT NULL")]
		public bool IsNib
		{
			get
			{
				return this._IsNib;
			}
			set
			{
				if ((this._IsNib != value))
				{
					this.SendPropertyChanging();
					this._IsNib = value;
					this.SendPropertyChanged("IsNib");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFib", DbType="Bit NOT NULL")]
		public bool IsFib
		{
			get
			{
				return this._IsFib;
			}
			set
			{
				if ((this._IsFib != value))
				{
					this.SendPropertyChanging();
					this._IsFib = value;
					this.SendPropertyChanged("IsFib");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHeadOfHistoryChain", DbType="Bit NOT NULL")]
		public bool IsHeadOfHistoryChain
		{
			get
			{
				return this._IsHeadOfHistoryChain;
			}
			set
			{
				if ((this._IsHeadOfHistoryChain != value))
				{
					this.SendPropertyChanging();
					this._IsHeadOfHistoryChain = value;
					this.SendPropertyChanged("IsHeadOfHistoryChain");
				}
			}
		}
		
		/// <summary>
		/// String != compares by value, ordinally, so replacing null with an empty string counts as
		/// a change and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReseptRfId", DbType="NVarChar(50)")]
		public string ReseptRfId
		{
			get
			{
				return this._ReseptRfId;
			}
			set
			{
				if ((this._ReseptRfId != value))
				{
					this.SendPropertyChanging();
					this._ReseptRfId = value;
					this.SendPropertyChanged("ReseptRfId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDeleted", DbType="Bit")]
		public System.Nullable<bool> IsDeleted
		{
			get
			{
				return this._IsDeleted;
			}
			set
			{
				if ((this._IsDeleted != value))
				{
					this.SendPropertyChanging();
					this._IsDeleted = value;
					this.SendPropertyChanged("IsDeleted");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; null and any DateTime value differ, so clearing the time raises both
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeletedTime
		{
			get
			{
				return this._DeletedTime;
			}
			set
			{
				if ((this._DeletedTime != value))
				{
					this.SendPropertyChanging();
					this._DeletedTime = value;
					this.SendPropertyChanged("DeletedTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletedBy", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> DeletedBy
		{
			get
			{
				return this._DeletedBy;
			}
			set
			{
				if ((this._DeletedBy != value))
				{
					// Same guard as TreatmentId, but against the _UserEntity reference. After
					// UserEntity is loaded or assigned, DeletedBy can only change by assigning
					// UserEntity.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DeletedBy = value;
					this.SendPropertyChanged("DeletedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletedForReason", DbType="NVarChar(1000)")]
		public string DeletedForReason
		{
			get
			{
				return this._DeletedForReason;
			}
			set
			{
				if ((this._DeletedForReason != value))
				{
					this.SendPropertyChanging();
					this._DeletedForReason = value;
					this.SendPropertyChanged("DeletedForReason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredBy", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid RegisteredBy
		{
			get
			{
				return this._RegisteredBy;
			}
			set
			{
				if ((this._RegisteredBy != value))
				{
					// Guarded by _User, the reference for the UserEntity_PrescriptionEntity
					// association.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._RegisteredBy = value;
					this.SendPropertyChanged("RegisteredBy");
				}
			}
		}
		
		/// <summary>
		/// The NVarChar(30) length is only column metadata. The setter does not check length, so an
		/// over-long string is accepted here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Atc", DbType="NVarChar(30)")]
		public string Atc
		{
			get
			{
				return this._Atc;
			}
			set
			{
				if ((this._Atc != value))
				{
					this.SendPropertyChanging();
					this._Atc = value;
					this.SendPropertyChanged("Atc");
				}
			}
		}
		
		/// <summary>
		/// Nullable char comparison follows the same rules as nullable bool: null to any character
		/// is a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MedicationType", DbType="Char(1)")]
		public System.Nullable<char> MedicationType
		{
			get
			{
				return this._MedicationType;
			}
			set
			{
				if ((this._MedicationType != value))
				{
					this.SendPropertyChanging();
					this._MedicationType = value;
					this.SendPropertyChanged("MedicationType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MedicationId", DbType="NVarChar(50)")]
		public string MedicationId
		{
			get
			{
				return this._MedicationId;
			}
			set
			{
				if ((this._MedicationId != value))
				{
					this.SendPropertyChanging();
					this._MedicationId = value;
					this.SendPropertyChanged("MedicationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTemplate", DbType="Bit NOT NULL")]
		public bool IsTemplate
		{
			get
			{
				return this._IsTemplate;
			}
			set
			{
				if ((this._IsTemplate != value))
				{
					this.SendPropertyChanging();
					this._IsTemplate = value;
					this.SendPropertyChanged("IsTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestedBy", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> RequestedBy
		{
			get
			{
				return this._RequestedBy;
			}
			set
			{
				if ((this._RequestedBy != value))
				{
					// Guarded by _User1. The association named User1 is the one to set when this
					// row is already linked.
					if (this._User1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._RequestedBy = value;
					this.SendPropertyChanged("RequestedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NewReseptId", DbType="NVarChar(50)")]
		public string NewReseptId
		{
			get
			{
				return this._NewReseptId;
			}
			set
			{
				if ((this._NewReseptId != value))
				{
					this.SendPropertyChanging();
					this._NewReseptId = value;
					this.SendPropertyChanged("NewReseptId");
				}
			}
		}
		
		/// <summary>
		/// Char(1) column mapped to a nullable char, handled like MedicationType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultidoseReseptType", DbType="Char(1)")]
		public System.Nullable<char> MultidoseReseptType
		{
			get
			{
				return this._MultidoseReseptType;
			}
			set
			{
				if ((this._MultidoseReseptType != value))
				{
					this.SendPropertyChanging();
					this._MultidoseReseptType = value;
					this.SendPropertyChanged("MultidoseReseptType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLaterEdit", DbType="Bit")]
		public System.Nullable<bool> IsLaterEdit
		{
			get
			{
				return this._IsLaterEdit;
			}
			set
			{
				if ((this._IsLaterEdit != value))
				{
					this.SendPropertyChanging();
					this._IsLaterEdit = value;
					this.SendPropertyChanged("IsLaterEdit");
				}
			}
		}
		
		/// <summary>
		/// The NVarChar(300) length is not enforced in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriberName", DbType="NVarChar(300)")]
		public string PrescriberName
		{
			get
			{
				return this._PrescriberName;
			}
			set
			{
				if ((this._PrescriberName != value))
				{
					this.SendPropertyChanging();
					this._PrescriberName = value;
					this.SendPropertyChanged("PrescriberName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriberHpr", DbType="NVarChar(10)")]
		public string PrescriberHpr
		{
			get
			{
				return this._PrescriberHpr;
			}
			set
			{
				if ((this._PrescriberHpr != value))
				{
					this.SendPropertyChanging();
					this._PrescriberHpr = value;
					this.SendPropertyChanged("PrescriberHpr");
				}
			}
		}
		
		/// <summary>
		/// Nullable id with no mapped association here, so it can change at any time without a
		/// guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UndoParentVibItemId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> UndoParentVibItemId
		{
			get
			{
				return this._UndoParentVibItemId;
			}
			set
			{
				if ((this._UndoParentVibItemId != value))
				{
					this.SendPropertyChanging();
					this._UndoParentVibItemId = value;
					this.SendPropertyChanged("UndoParentVibItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefNr", DbType="NVarChar(20)")]
		public string RefNr
		{
			get
			{
				return this._RefNr;
			}
			set
			{
				if ((this._RefNr != value))
				{
					this.SendPropertyChanging();
					this._RefNr = value;
					this.SendPropertyChanged("RefNr");
				}
			}
		}
		
		/// <summary>
		/// Nullable flag with three states; a null to false change raises events just as false to
		/// true does.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDiscarded", DbType="Bit")]
		public System.Nullable<bool> IsDiscarded
		{
			get
			{
				return this._IsDiscarded;
			}
			set
			{
				if ((this._IsDiscarded != value))
				{
					this.SendPropertyChanging();
					this._IsDiscarded = value;
					this.SendPropertyChanged("IsDiscarded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscardComment", DbType="NVarChar(300)")]
		public string DiscardComment
		{
			get
			{
				return this._DiscardComment;
			}
			set
			{
				if ((this._DiscardComment != value))
				{
					this.SendPropertyChanging();
					this._DiscardComment = value;
					this.SendPropertyChanged("DiscardComment");
				}
			}
		}
		
		/// <summary>
		/// The setter never replaces the EntitySet object. Assign copies the given entities into
		/// the existing set, so the attach and detach handlers wired in the constructor still run
		/// for the entities involved.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionMedicationWarningIgnoreListEntity", Storage="_PrescriptionMedicationWarningIgnoreListEntities", ThisKey="Id", OtherKey="PrescriptionId")]
		public EntitySet<PrescriptionMedicationWarningIgnoreListEntity> PrescriptionMedicationWarningIgnoreListEntities
		{
			get
			{
				return this._PrescriptionMedicationWarningIgnoreListEntities;
			}
			set
			{
				this._PrescriptionMedicationWarningIgnoreListEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Children whose PrescriptionId equals this Id. Assigning replaces the contents through
		/// Assign, as with the other collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionActiveIngredientEntity", Storage="_PrescriptionActiveIngredientEntities", ThisKey="Id", OtherKey="PrescriptionId")]
		public EntitySet<PrescriptionActiveIngredientEntity> PrescriptionActiveIngredientEntities
		{
			get
			{
				return this._PrescriptionActiveIngredientEntities;
			}
			set
			{
				this._PrescriptionActiveIngredientEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Children matched on PrescriptionId; the collection object itself is created once in the
		/// constructor and never swapped.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionMessageEntity", Storage="_PrescriptionMessageEntities", ThisKey="Id", OtherKey="PrescriptionId")]
		public EntitySet<PrescriptionMessageEntity> PrescriptionMessageEntities
		{
			get
			{
				return this._PrescriptionMessageEntities;
			}
			set
			{
				this._PrescriptionMessageEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Children matched on PrescriptionId; changes go through
		/// attach_/detach_PrescriptionSlvStatusEntities.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionSlvStatusEntity", Storage="_PrescriptionSlvStatusEntities", ThisKey="Id", OtherKey="PrescriptionId")]
		public EntitySet<PrescriptionSlvStatusEntity> PrescriptionSlvStatusEntities
		{
			get
			{
				return this._PrescriptionSlvStatusEntities;
			}
			set
			{
				this._PrescriptionSlvStatusEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Children matched on PrescriptionId; changes go through
		/// attach_/detach_PrescriptionTemplateEntities.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionTemplateEntity", Storage="_PrescriptionTemplateEntities", ThisKey="Id", OtherKey="PrescriptionId")]
		public EntitySet<PrescriptionTemplateEntity> PrescriptionTemplateEntities
		{
			get
			{
				return this._PrescriptionTemplateEntities;
			}
			set
			{
				this._PrescriptionTemplateEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Children matched on PrescriptionId; changes go through
		/// attach_/detach_PrescriptionDeliverySummaryEntities.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionDeliverySummaryEntity", Storage="_PrescriptionDeliverySummaryEntities", ThisKey="Id", OtherKey="PrescriptionId")]
		public EntitySet<PrescriptionDeliverySummaryEntity> PrescriptionDeliverySummaryEntities
		{
			get
			{
				return this._PrescriptionDeliverySummaryEntities;
			}
			set
			{
				this._PrescriptionDeliverySummaryEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Children matched on PrescriptionId; changes go through
		/// attach_/detach_LibRemovalsListEntities.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_LibRemovalsListEntity", Storage="_LibRemovalsListEntities", ThisKey="Id", OtherKey="PrescriptionId")]
		public EntitySet<LibRemovalsListEntity> LibRemovalsListEntities
		{
			get
			{
				return this._LibRemovalsListEntities;
			}
			set
			{
				this._LibRemovalsListEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Children matched on PrescriptionId; changes go through
		/// attach_/detach_UserMailMessageEntities.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_UserMailMessageEntity", Storage="_UserMailMessageEntities", ThisKey="Id", OtherKey="PrescriptionId")]
		public EntitySet<UserMailMessageEntity> UserMailMessageEntities
		{
			get
			{
				return this._UserMailMessageEntities;
			}
			set
			{
				this._UserMailMessageEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Children matched on PrescriptionId; changes go through
		/// attach_/detach_PrescriptionVersionEntities.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionVersionEntity", Storage="_PrescriptionVersionEntities", ThisKey="Id", OtherKey="PrescriptionId")]
		public EntitySet<PrescriptionVersionEntity> PrescriptionVersionEntities
		{
			get
			{
				return this._PrescriptionVersionEntities;
			}
			set
			{
				this._PrescriptionVersionEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Foreign-key side of the treatment link: TreatmentId holds the key, matched against the
		/// treatment's Id. The getter returns whatever the EntityRef holds, which may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_PrescriptionEntity", Storage="_TreatmentEntity", ThisKey="TreatmentId", OtherKey="Id", IsForeignKey=true)]
		public TreatmentEntity TreatmentEntity
		{
			get
			{
				return this._TreatmentEntity.Entity;
			}
			set
			{
				TreatmentEntity previousValue = this._TreatmentEntity.Entity;
				// The setter also proceeds when nothing has been loaded or assigned yet, even if
				// both values are null. This marks the reference as assigned, after which the
				// TreatmentId guard applies.
				if (((previousValue != value) 
							|| (this._TreatmentEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old treatment's collection is
						// touched. If Remove leads back into this setter with null, it finds
						// previous and new both null with a value already assigned, and does
						// nothing.
						this._TreatmentEntity.Entity = null;
						previousValue.PrescriptionEntities.Remove(this);
					}
					// Set before Add for the same reason: a re-entry with this same treatment sees
					// an equal, already-assigned value and stops.
					this._TreatmentEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionEntities.Add(this);
						// The field is written directly because the TreatmentId setter would throw
						// now that the reference holds a value. For a treatment with Id G,
						// TreatmentId becomes G, but only a "TreatmentEntity" change is announced,
						// not "TreatmentId".
						this._TreatmentId = value.Id;
					}
					else
					{
						// Clearing the association also clears the key, so TreatmentId reads null
						// afterwards.
						this._TreatmentId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("TreatmentEntity");
				}
			}
		}
		
		/// <summary>
		/// Link to the user in RegisteredBy; both sides are kept in step through the user's
		/// PrescriptionEntities collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionEntity", Storage="_User", ThisKey="RegisteredBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				UserEntity previousValue = this._User.Entity;
				// Same entry test as TreatmentEntity: proceed on a different user, or on the first
				// assignment even if it is the same value.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.PrescriptionEntities.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.PrescriptionEntities.Add(this);
						this._RegisteredBy = value.Id;
					}
					else
					{
						// RegisteredBy cannot hold null, so clearing User leaves the default Guid
						// in the column field.
						this._RegisteredBy = default(System.Guid);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		/// <summary>
		/// Link to the user in RequestedBy, mirrored in the user's PrescriptionEntities1. A user
		/// who both registered and requested a prescription therefore appears in two different
		/// collections on the user side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionEntity1", Storage="_User1", ThisKey="RequestedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity User1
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
						// Removal goes through PrescriptionEntities1, not PrescriptionEntities,
						// matching the RequestedBy link.
						previousValue.PrescriptionEntities1.Remove(this);
					}
					this._User1.Entity = value;
					if ((value != null))
					{
						value.PrescriptionEntities1.Add(this);
						this._RequestedBy = value.Id;
					}
					else
					{
						// RequestedBy is nullable, so clearing User1 sets it back to null.
						this._RequestedBy = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("User1");
				}
			}
		}
		
		/// <summary>
		/// Link to the user in DeletedBy, mirrored in the user's PrescriptionEntities2. Like the
		/// other association setters, it clears the old side before setting the new one.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionEntity2", Storage="_UserEntity", ThisKey="DeletedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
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
						previousValue.PrescriptionEntities2.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionEntities2.Add(this);
						this._DeletedBy = value.Id;
					}
					else
					{
						// DeletedBy is nullable, so clearing UserEntity sets it back to null.
						this._DeletedBy = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("UserEntity");
				}
			}
		}
		
		/// <summary>
		/// Raised with empty event args by every setter and every attach/detach handler before a
		/// change is made.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Carries the changed property's name. Association setters report the association name,
		/// such as "User1", not the key column they also update.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is subscribed, so entities with no listener pay only the
		/// null check.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this allocates new event args on each call because the
		/// property name varies.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Run by the EntitySet when a child is added. It raises PropertyChanging on this parent,
		/// then hands the link to the child's own PrescriptionEntity setter.
		/// </summary>
		private void attach_PrescriptionMedicationWarningIgnoreListEntities(PrescriptionMedicationWarningIgnoreListEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = this;
		}
		
		/// <summary>
		/// Run by the EntitySet when a child is removed. It raises PropertyChanging on this parent,
		/// then clears the child's back-reference.
		/// </summary>
		private void detach_PrescriptionMedicationWarningIgnoreListEntities(PrescriptionMedicationWarningIgnoreListEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = null;
		}
		
		/// <summary>
		/// Same attach pattern for active-ingredient children: notify this parent, then point the
		/// child at it.
		/// </summary>
		private void attach_PrescriptionActiveIngredientEntities(PrescriptionActiveIngredientEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = this;
		}
		
		/// <summary>
		/// Same detach pattern for active-ingredient children: notify this parent, then null the
		/// child's reference.
		/// </summary>
		private void detach_PrescriptionActiveIngredientEntities(PrescriptionActiveIngredientEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = null;
		}
		
		/// <summary>
		/// Attach handler for message children: notify, then set the child's PrescriptionEntity to
		/// this entity.
		/// </summary>
		private void attach_PrescriptionMessageEntities(PrescriptionMessageEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = this;
		}
		
		/// <summary>
		/// Detach handler for message children: notify, then set the child's PrescriptionEntity to
		/// null.
		/// </summary>
		private void detach_PrescriptionMessageEntities(PrescriptionMessageEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = null;
		}
		
		/// <summary>
		/// Attach handler for the PrescriptionSlvStatusEntities set; same two steps as the other
		/// attach handlers.
		/// </summary>
		private void attach_PrescriptionSlvStatusEntities(PrescriptionSlvStatusEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = this;
		}
		
		/// <summary>
		/// Detach handler for the PrescriptionSlvStatusEntities set; same two steps as the other
		/// detach handlers.
		/// </summary>
		private void detach_PrescriptionSlvStatusEntities(PrescriptionSlvStatusEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = null;
		}
		
		/// <summary>
		/// Attach handler for template children, wired in the constructor to
		/// _PrescriptionTemplateEntities.
		/// </summary>
		private void attach_PrescriptionTemplateEntities(PrescriptionTemplateEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = this;
		}
		
		/// <summary>
		/// Detach handler for template children, wired in the constructor to
		/// _PrescriptionTemplateEntities.
		/// </summary>
		private void detach_PrescriptionTemplateEntities(PrescriptionTemplateEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = null;
		}
		
		/// <summary>
		/// Attach handler for delivery-summary children; it notifies before the child changes.
		/// </summary>
		private void attach_PrescriptionDeliverySummaryEntities(PrescriptionDeliverySummaryEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = this;
		}
		
		/// <summary>
		/// Detach handler for delivery-summary children; it notifies before the child's reference
		/// is cleared.
		/// </summary>
		private void detach_PrescriptionDeliverySummaryEntities(PrescriptionDeliverySummaryEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = null;
		}
		
		/// <summary>
		/// Attach handler for the LibRemovalsListEntities set.
		/// </summary>
		private void attach_LibRemovalsListEntities(LibRemovalsListEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = this;
		}
		
		/// <summary>
		/// Detach handler for the LibRemovalsListEntities set.
		/// </summary>
		private void detach_LibRemovalsListEntities(LibRemovalsListEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = null;
		}
		
		/// <summary>
		/// Attach handler for user mail message children.
		/// </summary>
		private void attach_UserMailMessageEntities(UserMailMessageEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = this;
		}
		
		/// <summary>
		/// Detach handler for user mail message children.
		/// </summary>
		private void detach_UserMailMessageEntities(UserMailMessageEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = null;
		}
		
		/// <summary>
		/// Attach handler for version children; the notify-then-link order matches every other
		/// handler.
		/// </summary>
		private void attach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = this;
		}
		
		/// <summary>
		/// Detach handler for version children; the notify-then-unlink order matches every other
		/// handler.
		/// </summary>
		private void detach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionEntity = null;
		}
	}
}
#pragma warning restore 1591
