/*
 * Maps rows of dbo.PatientDischarges to an object that LINQ to SQL can read, track and write back.
 * Each column is a property over a private backing field. A setter does nothing when the value is
 * unchanged; otherwise it runs the partial Changing hook, raises PropertyChanging, stores the
 * value, raises PropertyChanged and runs the Changed hook. Five key columns are each paired with
 * an EntityRef association. While a reference is loaded or assigned, its key column can only
 * change through the association property. That property's setter keeps the key field and the
 * referenced object's collection in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PatientDischarges")]
	public partial class PatientDischargeEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every property, because SendPropertyChanging raises
		/// PropertyChanging with an empty property name each time, so one object serves all calls
		/// without a new allocation.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _PatientId;
		
		private System.Guid _DischargeLibDocumentId;
		
		private System.Guid _SentBy;
		
		private System.DateTime _SentAt;
		
		private string _DischargeFrom;
		
		private short _Status;
		
		private System.Nullable<System.Guid> _LastOpenedBy;
		
		private System.Nullable<System.DateTime> _LastOpenedAt;
		
		private System.Nullable<System.DateTime> _LastClosedAt;
		
		private System.Nullable<System.Guid> _CanceledBy;
		
		private string _Avdeling;
		
		private System.Guid _AuditRestoreId;
		
		/// <summary>
		/// Holds the audit trail row whose Id is stored in _AuditRestoreId; it is filled through
		/// the PrescriptionAuditTrailEntity property.
		/// </summary>
		private EntityRef<PrescriptionAuditTrailEntity> _PrescriptionAuditTrailEntity;
		
		/// <summary>
		/// Despite its plain name, this reference backs UserEntityCanceledBy and pairs with the
		/// _CanceledBy key.
		/// </summary>
		private EntityRef<UserEntity> _User;
		
		/// <summary>
		/// Backs UserEntityLastOpenedBy and pairs with the _LastOpenedBy key.
		/// </summary>
		private EntityRef<UserEntity> _User1;
		
		/// <summary>
		/// Backs UserEntitySentBy and pairs with the _SentBy key.
		/// </summary>
		private EntityRef<UserEntity> _UserEntity;
		
		private EntityRef<PatientEntity> _PatientEntity;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These partial hooks have no body here; a call to any hook that no other part of the class
    /// implements is removed by the language, so it costs nothing.
    /// </summary>
    partial void OnCreated();
    partial void OnIdChanging(System.Guid value);
    partial void OnIdChanged();
    partial void OnPatientIdChanging(System.Guid value);
    partial void OnPatientIdChanged();
    partial void OnDischargeLibDocumentIdChanging(System.Guid value);
    partial void OnDischargeLibDocumentIdChanged();
    partial void OnSentByChanging(System.Guid value);
    partial void OnSentByChanged();
    partial void OnSentAtChanging(System.DateTime value);
    partial void OnSentAtChanged();
    partial void OnDischargeFromChanging(string value);
    partial void OnDischargeFromChanged();
    partial void OnStatusChanging(short value);
    partial void OnStatusChanged();
    partial void OnLastOpenedByChanging(System.Nullable<System.Guid> value);
    partial void OnLastOpenedByChanged();
    partial void OnLastOpenedAtChanging(System.Nullable<System.DateTime> value);
    partial void OnLastOpenedAtChanged();
    partial void OnLastClosedAtChanging(System.Nullable<System.DateTime> value);
    partial void OnLastClosedAtChanged();
    partial void OnCanceledByChanging(System.Nullable<System.Guid> value);
    partial void OnCanceledByChanged();
    partial void OnAvdelingChanging(string value);
    partial void OnAvdelingChanged();
    partial void OnAuditRestoreIdChanging(System.Guid value);
    partial void OnAuditRestoreIdChanged();
    #endregion
		
		/// <summary>
		/// Starts every association as an empty, unloaded reference, then runs OnCreated last so an
		/// implementation of that hook sees the references already reset.
		/// </summary>
		public PatientDischargeEntity()
		{
			this._PrescriptionAuditTrailEntity = default(EntityRef<PrescriptionAuditTrailEntity>);
			this._User = default(EntityRef<UserEntity>);
			this._User1 = default(EntityRef<UserEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
			this._PatientEntity = default(EntityRef<PatientEntity>);
			OnCreated();
		}
		
		/// <summary>
		/// Primary key. Storage makes LINQ to SQL fill _Id directly when it reads rows, so this
		/// setter and its events run only for changes made in code.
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
				// An equal value returns early, so assigning the same Id again raises no events
				// and records no change.
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					// PropertyChanging fires before the field is written, so a change tracker
					// listening to it can copy the old values first.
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
					// Once PatientEntity has been loaded or assigned, the key must follow that
					// object. Changing PatientId on its own therefore throws
					// ForeignKeyReferenceAlreadyHasValueException; assign PatientEntity instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DischargeLibDocumentId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid DischargeLibDocumentId
		{
			get
			{
				return this._DischargeLibDocumentId;
			}
			set
			{
				if ((this._DischargeLibDocumentId != value))
				{
					this.OnDischargeLibDocumentIdChanging(value);
					this.SendPropertyChanging();
					this._DischargeLibDocumentId = value;
					this.SendPropertyChanged("DischargeLibDocumentId");
					this.OnDischargeLibDocumentIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SentBy", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid SentBy
		{
			get
			{
				return this._SentBy;
			}
			set
			{
				if ((this._SentBy != value))
				{
					// SentBy follows the same rule: it is locked to UserEntitySentBy, which is
					// backed by _UserEntity, once that reference is loaded or assigned.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSentByChanging(value);
					this.SendPropertyChanging();
					this._SentBy = value;
					this.SendPropertyChanged("SentBy");
					this.OnSentByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SentAt", DbType="DateTime NOT NULL")]
		public System.DateTime SentAt
		{
			get
			{
				return this._SentAt;
			}
			set
			{
				if ((this._SentAt != value))
				{
					this.OnSentAtChanging(value);
					this.SendPropertyChanging();
					this._SentAt = value;
					this.SendPropertyChanged("SentAt");
					this.OnSentAtChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, which holds at most 20 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DischargeFrom", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string DischargeFrom
		{
			get
			{
				return this._DischargeFrom;
			}
			set
			{
				// Strings compare by value, so null and an empty string count as different and
				// switching between them raises both events.
				if ((this._DischargeFrom != value))
				{
					this.OnDischargeFromChanging(value);
					this.SendPropertyChanging();
					this._DischargeFrom = value;
					this.SendPropertyChanged("DischargeFrom");
					this.OnDischargeFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="SmallInt NOT NULL")]
		public short Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastOpenedBy", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> LastOpenedBy
		{
			get
			{
				return this._LastOpenedBy;
			}
			set
			{
				// This is a lifted comparison on nullable Guids: null against null counts as
				// unchanged, while null against a value counts as a change.
				if ((this._LastOpenedBy != value))
				{
					// LastOpenedBy is locked to UserEntityLastOpenedBy, backed by _User1, once
					// that reference is loaded or assigned.
					if (this._User1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnLastOpenedByChanging(value);
					this.SendPropertyChanging();
					this._LastOpenedBy = value;
					this.SendPropertyChanged("LastOpenedBy");
					this.OnLastOpenedByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastOpenedAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastOpenedAt
		{
			get
			{
				return this._LastOpenedAt;
			}
			set
			{
				if ((this._LastOpenedAt != value))
				{
					this.OnLastOpenedAtChanging(value);
					this.SendPropertyChanging();
					this._LastOpenedAt = value;
					this.SendPropertyChanged("LastOpenedAt");
					this.OnLastOpenedAtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastClosedAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastClosedAt
		{
			get
			{
				return this._LastClosedAt;
			}
			set
			{
				if ((this._LastClosedAt != value))
				{
					this.OnLastClosedAtChanging(value);
					this.SendPropertyChanging();
					this._LastClosedAt = value;
					this.SendPropertyChanged("LastClosedAt");
					this.OnLastClosedAtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanceledBy", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> CanceledBy
		{
			get
			{
				return this._CanceledBy;
			}
			set
			{
				if ((this._CanceledBy != value))
				{
					// CanceledBy is tied to _User, the reference behind UserEntityCanceledBy.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCanceledByChanging(value);
					this.SendPropertyChanging();
					this._CanceledBy = value;
					this.SendPropertyChanged("CanceledBy");
					this.OnCanceledByChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is neither NOT NULL nor marked CanBeNull=false, so null is a valid value for
		/// Avdeling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Avdeling", DbType="NVarChar(128)")]
		public string Avdeling
		{
			get
			{
				return this._Avdeling;
			}
			set
			{
				if ((this._Avdeling != value))
				{
					this.OnAvdelingChanging(value);
					this.SendPropertyChanging();
					this._Avdeling = value;
					this.SendPropertyChanged("Avdeling");
					this.OnAvdelingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditRestoreId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid AuditRestoreId
		{
			get
			{
				return this._AuditRestoreId;
			}
			set
			{
				if ((this._AuditRestoreId != value))
				{
					// AuditRestoreId follows PrescriptionAuditTrailEntity once that reference is
					// loaded or assigned. Because the column is NOT NULL, clearing the reference
					// leaves Guid.Empty here.
					if (this._PrescriptionAuditTrailEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAuditRestoreIdChanging(value);
					this.SendPropertyChanging();
					this._AuditRestoreId = value;
					this.SendPropertyChanged("AuditRestoreId");
					this.OnAuditRestoreIdChanged();
				}
			}
		}
		
		/// <summary>
		/// This row's AuditRestoreId points at the Id of an audit trail row. The setter keeps the
		/// reference, that row's PatientDischargeEntities collection and _AuditRestoreId in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionAuditTrailEntity_PatientDischargeEntity", Storage="_PrescriptionAuditTrailEntity", ThisKey="AuditRestoreId", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionAuditTrailEntity PrescriptionAuditTrailEntity
		{
			get
			{
				return this._PrescriptionAuditTrailEntity.Entity;
			}
			set
			{
				PrescriptionAuditTrailEntity previousValue = this._PrescriptionAuditTrailEntity.Entity;
				// Proceeds when the entity differs or when the reference has never been loaded or
				// assigned. The second case lets a first assignment of null still mark the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._PrescriptionAuditTrailEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row leaves the old collection. If
						// that removal calls back into this setter with null, the call then finds
						// nothing to change and returns.
						this._PrescriptionAuditTrailEntity.Entity = null;
						previousValue.PatientDischargeEntities.Remove(this);
					}
					// The new entity is stored before this row joins its collection, so a callback
					// that assigns the same entity sees it already in place and does nothing.
					this._PrescriptionAuditTrailEntity.Entity = value;
					if ((value != null))
					{
						value.PatientDischargeEntities.Add(this);
						// The key field is written directly rather than through AuditRestoreId,
						// whose setter would throw now that the reference is assigned. As a
						// result, no AuditRestoreId change event or hook runs.
						this._AuditRestoreId = value.Id;
					}
					else
					{
						// With no entity, the non-nullable key falls back to Guid.Empty.
						this._AuditRestoreId = default(System.Guid);
					}
					// PropertyChanged names the association property, not the key column.
					this.SendPropertyChanged("PrescriptionAuditTrailEntity");
				}
			}
		}
		
		/// <summary>
		/// This is one of three links to UserEntity, and each uses a different collection on the
		/// user: CanceledBy uses PatientDischargeEntities, LastOpenedBy uses
		/// PatientDischargeEntities1 and SentBy uses PatientDischargeEntities2.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PatientDischargeEntity", Storage="_User", ThisKey="CanceledBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntityCanceledBy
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
						previousValue.PatientDischargeEntities.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.PatientDischargeEntities.Add(this);
						this._CanceledBy = value.Id;
					}
					else
					{
						// CanceledBy is nullable, so removing the user stores null rather than
						// Guid.Empty.
						this._CanceledBy = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("UserEntityCanceledBy");
				}
			}
		}
		
		/// <summary>
		/// Links LastOpenedBy to a user through _User1 and that user's PatientDischargeEntities1
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PatientDischargeEntity1", Storage="_User1", ThisKey="LastOpenedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntityLastOpenedBy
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
						previousValue.PatientDischargeEntities1.Remove(this);
					}
					this._User1.Entity = value;
					if ((value != null))
					{
						value.PatientDischargeEntities1.Add(this);
						this._LastOpenedBy = value.Id;
					}
					else
					{
						this._LastOpenedBy = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("UserEntityLastOpenedBy");
				}
			}
		}
		
		/// <summary>
		/// Links SentBy through _UserEntity and PatientDischargeEntities2. SentBy is NOT NULL, so
		/// clearing this reference leaves Guid.Empty in the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PatientDischargeEntity2", Storage="_UserEntity", ThisKey="SentBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntitySentBy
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
						previousValue.PatientDischargeEntities2.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.PatientDischargeEntities2.Add(this);
						this._SentBy = value.Id;
					}
					else
					{
						this._SentBy = default(System.Guid);
					}
					this.SendPropertyChanged("UserEntitySentBy");
				}
			}
		}
		
		/// <summary>
		/// The patient link follows the same pattern: PatientId follows this reference, and the
		/// patient's PatientDischargeEntities collection holds this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_PatientDischargeEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity
		{
			get
			{
				return this._PatientEntity.Entity;
			}
			set
			{
				PatientEntity previousValue = this._PatientEntity.Entity;
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PatientEntity.Entity = null;
						previousValue.PatientDischargeEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.PatientDischargeEntities.Add(this);
						this._PatientId = value.Id;
					}
					else
					{
						this._PatientId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanging with the shared empty-name arguments only when a handler is
		/// attached; every setter calls it before writing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
		}
		/// <summary>
		/// Creates fresh arguments carrying the changed property's name. When no handler is
		/// attached, nothing is allocated.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
		}
    }
}
