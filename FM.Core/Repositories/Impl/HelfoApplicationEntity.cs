/*
 * Maps one row of dbo.HelfoApplications to an object that LINQ to SQL can track, and keeps its
 * links to a patient, a user and three child collections in step. Every column setter does nothing
 * when the value is unchanged. Otherwise it calls a partial hook, raises PropertyChanging, stores
 * the value, raises PropertyChanged and calls a second hook. The two foreign-key columns,
 * PatientId and DeletedBy, are owned by their reference properties once a referenced object has
 * been loaded or assigned. The EntitySet callbacks and the reference setters update both sides of
 * every relation, so child and parent objects agree without a separate sync step.
 */
#pragma warning disable 1591

namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.HelfoApplications")]
	public partial class HelfoApplicationEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, immutable argument object with an empty property name is reused for every
		/// PropertyChanging event, so raising it costs no allocation. Handlers therefore cannot
		/// tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _PatientId;
		
		private System.Nullable<System.Guid> _M2DocumentId;
		
		private string _RequestingDoctorHprId;
		
		private string _ApplicantName;
		
		private bool _IsManualApplication;
		
		private System.Nullable<System.DateTime> _Sent;
		
		private string _RefHjemmel;
		
		private string _RefKodeV;
		
		private string _RefKodeS;
		
		private bool _isDeleted;
		
		private System.Nullable<System.DateTime> _DeletedTime;
		
		private System.Nullable<System.Guid> _DeletedBy;
		
		private System.Nullable<bool> _IsFailed;
		
		private System.Nullable<System.Guid> _M2MessageId;
		
		/// <summary>
		/// Child rows whose HelfoApplicationId matches this Id. The set is created once in the
		/// constructor and is never replaced, so the attach and detach callbacks stay wired for the
		/// object's whole life.
		/// </summary>
		private EntitySet<HelfoApplicationItemEntity> _HelfoApplicationItemEntities;
		
		private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities;
		
		private EntitySet<HelfoApplicationReplyEntity> _HelfoApplicationReplyEntities;
		
		/// <summary>
		/// Lazy or assigned reference to the user whose Id is held in DeletedBy. Its
		/// HasLoadedOrAssignedValue flag decides whether DeletedBy may still be set directly.
		/// </summary>
		private EntityRef<UserEntity> _UserEntity;
		
		/// <summary>
		/// Reference to the owning patient, paired with PatientId in the same way UserEntity is
		/// paired with DeletedBy.
		/// </summary>
		private EntityRef<PatientEntity> _PatientEntity;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks another part of this partial class may implement. Under C# partial-method rules, a
    /// hook with no body anywhere is dropped along with every call to it, so these calls cost
    /// nothing until one is implemented.
    /// </summary>
    partial void OnCreated();
    partial void OnIdChanging(System.Guid value);
    partial void OnIdChanged();
    partial void OnPatientIdChanging(System.Guid value);
    partial void OnPatientIdChanged();
    partial void OnM2DocumentIdChanging(System.Nullable<System.Guid> value);
    partial void OnM2DocumentIdChanged();
    partial void OnRequestingDoctorHprIdChanging(string value);
    partial void OnRequestingDoctorHprIdChanged();
    partial void OnApplicantNameChanging(string value);
    partial void OnApplicantNameChanged();
    partial void OnIsManualApplicationChanging(bool value);
    partial void OnIsManualApplicationChanged();
    partial void OnSentChanging(System.Nullable<System.DateTime> value);
    partial void OnSentChanged();
    partial void OnRefHjemmelChanging(string value);
    partial void OnRefHjemmelChanged();
    partial void OnRefKodeVChanging(string value);
    partial void OnRefKodeVChanged();
    partial void OnRefKodeSChanging(string value);
    partial void OnRefKodeSChanged();
    partial void OnisDeletedChanging(bool value);
    partial void OnisDeletedChanged();
    partial void OnDeletedTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnDeletedTimeChanged();
    partial void OnDeletedByChanging(System.Nullable<System.Guid> value);
    partial void OnDeletedByChanged();
    partial void OnIsFailedChanging(System.Nullable<bool> value);
    partial void OnIsFailedChanged();
    partial void OnM2MessageIdChanging(System.Nullable<System.Guid> value);
    partial void OnM2MessageIdChanged();
    #endregion

		/// <summary>
		/// Each EntitySet is built with attach and detach callbacks. Adding an item to a set runs
		/// attach_…, which points the item back at this application, and removing an item runs
		/// detach_…, which clears that pointer.
		/// </summary>
		public HelfoApplicationEntity()
		{
			this._HelfoApplicationItemEntities = new EntitySet<HelfoApplicationItemEntity>(new Action<HelfoApplicationItemEntity>(this.attach_HelfoApplicationItemEntities), new Action<HelfoApplicationItemEntity>(this.detach_HelfoApplicationItemEntities));
			this._PrescriptionVersionEntities = new EntitySet<PrescriptionVersionEntity>(new Action<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities), new Action<PrescriptionVersionEntity>(this.detach_PrescriptionVersionEntities));
			this._HelfoApplicationReplyEntities = new EntitySet<HelfoApplicationReplyEntity>(new Action<HelfoApplicationReplyEntity>(this.attach_HelfoApplicationReplyEntities), new Action<HelfoApplicationReplyEntity>(this.detach_HelfoApplicationReplyEntities));
			// A default EntityRef has no loaded or assigned value. Because of that, the PatientId
			// and DeletedBy setters may be used freely until a reference is set or loaded.
			this._UserEntity = default(EntityRef<UserEntity>);
			this._PatientEntity = default(EntityRef<PatientEntity>);
			// Called last, so an implemented hook already sees the three collections created.
			OnCreated();
		}
		
		/// <summary>
		/// Primary key. Its setter has no foreign-key guard, unlike PatientId and DeletedBy.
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
				// Guid is a value type, so this compares values, and assigning the current Id
				// again raises no events and calls no hooks.
				if ((this._Id != value))
				{
					// The changing hook and event run before the field is written, so both still
					// see the old value in _Id. The changed event and hook run after the write.
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid PatientId
		{
			get
			{
				return this._PatientId;
			}
			set
			{
				if ((this._PatientId != value))
				{
					// Once PatientEntity has been loaded or assigned, PatientId can only change
					// through PatientEntity. The throw stops the key and the reference from naming
					// different patients. For example, after PatientEntity = p, setting PatientId
					// to any Guid other than p.Id throws, while setting it to p.Id again is a
					// no-op.
					if (this._PatientEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPatientIdChanging(value);
					this.SendPropertyChanging();
					this._PatientId = value;
					this.SendPropertyChanged("PatientId");
					this.OnPatientIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M2DocumentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> M2DocumentId
		{
			get
			{
				return this._M2DocumentId;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and null against a value as
				// different. Null→null is therefore silent, while null→some Guid raises the
				// events.
				if ((this._M2DocumentId != value))
				{
					this.OnM2DocumentIdChanging(value);
					this.SendPropertyChanging();
					this._M2DocumentId = value;
					this.SendPropertyChanged("M2DocumentId");
					this.OnM2DocumentIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestingDoctorHprId", DbType="NVarChar(10)")]
		public string RequestingDoctorHprId
		{
			get
			{
				return this._RequestingDoctorHprId;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal string from
				// another source raises nothing.
				if ((this._RequestingDoctorHprId != value))
				{
					this.OnRequestingDoctorHprIdChanging(value);
					this.SendPropertyChanging();
					this._RequestingDoctorHprId = value;
					this.SendPropertyChanged("RequestingDoctorHprId");
					this.OnRequestingDoctorHprIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicantName", DbType="NVarChar(100)")]
		public string ApplicantName
		{
			get
			{
				return this._ApplicantName;
			}
			set
			{
				if ((this._ApplicantName != value))
				{
					this.OnApplicantNameChanging(value);
					this.SendPropertyChanging();
					this._ApplicantName = value;
					this.SendPropertyChanged("ApplicantName");
					this.OnApplicantNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsManualApplication", DbType="Bit NOT NULL")]
		public bool IsManualApplication
		{
			get
			{
				return this._IsManualApplication;
			}
			set
			{
				if ((this._IsManualApplication != value))
				{
					this.OnIsManualApplicationChanging(value);
					this.SendPropertyChanging();
					this._IsManualApplication = value;
					this.SendPropertyChanged("IsManualApplication");
					this.OnIsManualApplicationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sent", DbType="DateTime")]
		public System.Nullable<System.DateTime> Sent
		{
			get
			{
				return this._Sent;
			}
			set
			{
				if ((this._Sent != value))
				{
					this.OnSentChanging(value);
					this.SendPropertyChanging();
					this._Sent = value;
					this.SendPropertyChanged("Sent");
					this.OnSentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefHjemmel", DbType="NVarChar(32)")]
		public string RefHjemmel
		{
			get
			{
				return this._RefHjemmel;
			}
			set
			{
				if ((this._RefHjemmel != value))
				{
					this.OnRefHjemmelChanging(value);
					this.SendPropertyChanging();
					this._RefHjemmel = value;
					this.SendPropertyChanged("RefHjemmel");
					this.OnRefHjemmelChanged();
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
		
		/// <summary>
		/// isDeleted, DeletedTime and DeletedBy each have their own setter, and none of them sets
		/// the others. Keeping them consistent is up to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDeleted", DbType="Bit NOT NULL")]
		public bool isDeleted
		{
			get
			{
				return this._isDeleted;
			}
			set
			{
				if ((this._isDeleted != value))
				{
					this.OnisDeletedChanging(value);
					this.SendPropertyChanging();
					this._isDeleted = value;
					this.SendPropertyChanged("isDeleted");
					this.OnisDeletedChanged();
				}
			}
		}
		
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
					this.OnDeletedTimeChanging(value);
					this.SendPropertyChanging();
					this._DeletedTime = value;
					this.SendPropertyChanged("DeletedTime");
					this.OnDeletedTimeChanged();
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
					// Same guard as PatientId. After UserEntity has been loaded or assigned,
					// DeletedBy must be changed through UserEntity.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDeletedByChanging(value);
					this.SendPropertyChanging();
					this._DeletedBy = value;
					this.SendPropertyChanged("DeletedBy");
					this.OnDeletedByChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Bit column, so this has three states: null, false and true. A change between
		/// null and false counts as a change and raises the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFailed", DbType="Bit")]
		public System.Nullable<bool> IsFailed
		{
			get
			{
				return this._IsFailed;
			}
			set
			{
				if ((this._IsFailed != value))
				{
					this.OnIsFailedChanging(value);
					this.SendPropertyChanging();
					this._IsFailed = value;
					this.SendPropertyChanged("IsFailed");
					this.OnIsFailedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M2MessageId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> M2MessageId
		{
			get
			{
				return this._M2MessageId;
			}
			set
			{
				if ((this._M2MessageId != value))
				{
					this.OnM2MessageIdChanging(value);
					this.SendPropertyChanging();
					this._M2MessageId = value;
					this.SendPropertyChanged("M2MessageId");
					this.OnM2MessageIdChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey tell LINQ to SQL to fill this set with item rows whose
		/// HelfoApplicationId equals this Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelfoApplicationEntity_HelfoApplicationItemEntity", Storage="_HelfoApplicationItemEntities", ThisKey="Id", OtherKey="HelfoApplicationId")]
		public EntitySet<HelfoApplicationItemEntity> HelfoApplicationItemEntities
		{
			get
			{
				return this._HelfoApplicationItemEntities;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the set
				// object. Items that leave run detach_…, and items that arrive run attach_….
				this._HelfoApplicationItemEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelfoApplicationEntity_PrescriptionVersionEntity", Storage="_PrescriptionVersionEntities", ThisKey="Id", OtherKey="HelfoApplicationId")]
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
		/// Unlike the other two sets, the reply rows link back through a column named
		/// ApplicationId, not HelfoApplicationId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelfoApplicationEntity_HelfoApplicationReplyEntity", Storage="_HelfoApplicationReplyEntities", ThisKey="Id", OtherKey="ApplicationId")]
		public EntitySet<HelfoApplicationReplyEntity> HelfoApplicationReplyEntities
		{
			get
			{
				return this._HelfoApplicationReplyEntities;
			}
			set
			{
				this._HelfoApplicationReplyEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks DeletedBy on this row as the key column, so this side owns the
		/// relation to the user.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_HelfoApplicationEntity", Storage="_UserEntity", ThisKey="DeletedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				UserEntity previousValue = this._UserEntity.Entity;
				// The second test lets the setter run even when the new value equals the current
				// one, as long as nothing has been loaded or assigned yet. Assigning null to an
				// untouched reference still marks it as assigned and clears DeletedBy.
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old user's collection is changed. If
						// that removal calls back into this setter with null, the equality test
						// sees no change and returns, which avoids recursion.
						this._UserEntity.Entity = null;
						previousValue.HelfoApplicationEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						// _UserEntity.Entity already holds value at this point. A callback from
						// Add that assigns this user again finds no change and stops.
						value.HelfoApplicationEntities.Add(this);
						// Writes the backing field, not DeletedBy. The DeletedBy setter would
						// throw here because the reference has just been assigned.
						this._DeletedBy = value.Id;
					}
					else
					{
						// Clearing the user sets DeletedBy to null, because that column is
						// nullable.
						this._DeletedBy = default(Nullable<System.Guid>);
					}
					// Only a "UserEntity" change is announced. Listeners on "DeletedBy" get no
					// PropertyChanged event even though its value may have changed.
					this.SendPropertyChanged("UserEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_HelfoApplicationEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity
		{
			get
			{
				return this._PatientEntity.Entity;
			}
			set
			{
				PatientEntity previousValue = this._PatientEntity.Entity;
				// Same test as UserEntity. An unassigned reference accepts even a same-value
				// assignment, so the first null assignment is still recorded.
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove for the same reason as UserEntity: a re-entrant
						// null assignment ends at the equality check.
						this._PatientEntity.Entity = null;
						previousValue.HelfoApplicationEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.HelfoApplicationEntities.Add(this);
						// Writes _PatientId directly and raises no "PatientId" event, because the
						// PatientId setter would throw now that the reference is assigned.
						this._PatientId = value.Id;
					}
					else
					{
						// PatientId is a non-nullable Guid, so clearing the patient resets it to
						// default(Guid) rather than null.
						this._PatientId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only if a handler is attached, so a detached object pays only the null
		/// test.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, this allocates new arguments for each call so that handlers
		/// receive the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item is added to HelfoApplicationItemEntities. The item's reference setter
		/// then updates its own key and back-link.
		/// </summary>
		private void attach_HelfoApplicationItemEntities(HelfoApplicationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.HelfoApplicationEntity = this;
		}
		
		/// <summary>
		/// Runs when an item leaves the set. It clears the item's back-reference, and that setter
		/// decides what happens to the item's key.
		/// </summary>
		private void detach_HelfoApplicationItemEntities(HelfoApplicationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.HelfoApplicationEntity = null;
		}
		
		/// <summary>
		/// Same pattern for PrescriptionVersionEntities. Adding a version to the set points it at
		/// this application.
		/// </summary>
		private void attach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
		{
			this.SendPropertyChanging();
			entity.HelfoApplicationEntity = this;
		}
		
		private void detach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
		{
			this.SendPropertyChanging();
			entity.HelfoApplicationEntity = null;
		}
		
		/// <summary>
		/// Same pattern for reply rows, whose relation uses ApplicationId as the key.
		/// </summary>
		private void attach_HelfoApplicationReplyEntities(HelfoApplicationReplyEntity entity)
		{
			this.SendPropertyChanging();
			entity.HelfoApplicationEntity = this;
		}
		
		private void detach_HelfoApplicationReplyEntities(HelfoApplicationReplyEntity entity)
		{
			this.SendPropertyChanging();
			entity.HelfoApplicationEntity = null;
		}
	}
}
#pragma warning restore 1591
