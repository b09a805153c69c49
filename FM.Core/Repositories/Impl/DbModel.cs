/*
 * LINQ to SQL mapping classes for two tables: prescription audit subjects and async message
 * patients. Every property setter compares the new value with the stored field, raises
 * PropertyChanging, writes the field, then raises PropertyChanged with the property name, so a
 * DataContext can track edits. The audit-subject class also keeps three foreign-key columns in
 * step with their EntityRef associations. Setting an association writes the key column and updates
 * the parent's child collection, while setting a key column directly throws once the matching
 * reference has been loaded or assigned. The patient class has plain columns and no associations.
 */
namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Each row ties one required audit trail (AuditId) to an optional source version and an
	/// optional source user, plus free nullable prescription ids and a registration time.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionAuditSubjects")]
	public class PrescriptionAuditSubjectEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging, so
		/// listeners learn only that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _AuditId;
		
		private System.Nullable<System.Guid> _SourcePrescriptionId;
		
		private System.Nullable<System.DateTime> _SourceRegistrationTime;
		
		private System.Nullable<System.Guid> _SourceUser;
		
		private System.Nullable<System.Guid> _TargetPrescriptionId;
		
		private System.Nullable<System.Guid> _SourceVersionId;
		
		/// <summary>
		/// References behind the three foreign keys; their HasLoadedOrAssignedValue flag decides
		/// whether the raw key columns may still be written directly.
		/// </summary>
		private EntityRef<PrescriptionAuditTrailEntity> _PrescriptionAuditTrailEntity;
		
		private EntityRef<PrescriptionVersionEntity> _PrescriptionVersionEntity;
		
		private EntityRef<UserEntity> _UserEntity;
		
		public PrescriptionAuditSubjectEntity()
		{
			// A default EntityRef holds no entity and counts as neither loaded nor assigned, so
			// the key setters stay usable until an association is read or set.
			this._PrescriptionAuditTrailEntity = default(EntityRef<PrescriptionAuditTrailEntity>);
			this._PrescriptionVersionEntity = default(EntityRef<PrescriptionVersionEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Assigning the value already stored raises no events, so the row is not marked
				// changed.
				if ((this._Id != value))
				{
					SendPropertyChanging();
					this._Id = value;
					SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid AuditId
		{
			get
			{
				return this._AuditId;
			}
			set
			{
				if ((this._AuditId != value))
				{
					// Once the audit trail reference is loaded or assigned, writing AuditId alone
					// would leave key and reference disagreeing, so it throws
					// ForeignKeyReferenceAlreadyHasValueException; change
					// PrescriptionAuditTrailEntity instead.
					if (this._PrescriptionAuditTrailEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					this._AuditId = value;
					SendPropertyChanged("AuditId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourcePrescriptionId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> SourcePrescriptionId
		{
			get
			{
				return this._SourcePrescriptionId;
			}
			set
			{
				// Lifted nullable comparison: null to a value, or a value to null, counts as a
				// change; null to null does not.
				if ((this._SourcePrescriptionId != value))
				{
					SendPropertyChanging();
					this._SourcePrescriptionId = value;
					SendPropertyChanged("SourcePrescriptionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceRegistrationTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> SourceRegistrationTime
		{
			get
			{
				return this._SourceRegistrationTime;
			}
			set
			{
				if ((this._SourceRegistrationTime != value))
				{
					SendPropertyChanging();
					this._SourceRegistrationTime = value;
					SendPropertyChanged("SourceRegistrationTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceUser", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> SourceUser
		{
			get
			{
				return this._SourceUser;
			}
			set
			{
				if ((this._SourceUser != value))
				{
					// Same rule as AuditId: after UserEntity is loaded or assigned, SourceUser can
					// only change through that reference.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					this._SourceUser = value;
					SendPropertyChanged("SourceUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetPrescriptionId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> TargetPrescriptionId
		{
			get
			{
				return this._TargetPrescriptionId;
			}
			set
			{
				if ((this._TargetPrescriptionId != value))
				{
					SendPropertyChanging();
					this._TargetPrescriptionId = value;
					SendPropertyChanged("TargetPrescriptionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceVersionId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> SourceVersionId
		{
			get
			{
				return this._SourceVersionId;
			}
			set
			{
				if ((this._SourceVersionId != value))
				{
					// Same rule for SourceVersionId and the PrescriptionVersionEntity reference.
					if (this._PrescriptionVersionEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					this._SourceVersionId = value;
					SendPropertyChanged("SourceVersionId");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull is set because AuditId cannot be null: setting this reference to null makes
		/// LINQ to SQL delete the row on submit instead of saving it without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionAuditTrailEntity_PrescriptionAuditSubjectEntity", Storage="_PrescriptionAuditTrailEntity", ThisKey="AuditId", OtherKey="Id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public PrescriptionAuditTrailEntity PrescriptionAuditTrailEntity
		{
			get
			{
				return this._PrescriptionAuditTrailEntity.Entity;
			}
			set
			{
				PrescriptionAuditTrailEntity previousValue = this._PrescriptionAuditTrailEntity.Entity;
				// The second test lets an assignment through even when it equals the current
				// (null) entity, as long as the reference was never loaded or assigned, so an
				// explicit null can still be recorded.
				if (((previousValue != value) 
							|| (this._PrescriptionAuditTrailEntity.HasLoadedOrAssignedValue == false)))
				{
					SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detaches on both sides: the reference is cleared first, then this row is
						// removed from the old trail's child collection.
						this._PrescriptionAuditTrailEntity.Entity = null;
						previousValue.PrescriptionAuditSubjectEntities.Remove(this);
					}
					this._PrescriptionAuditTrailEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionAuditSubjectEntities.Add(this);
						// The key is written to the field, bypassing the AuditId setter, so its
						// guard does not throw and no separate AuditId event is raised; assigning
						// a trail whose Id is G sets AuditId to G.
						this._AuditId = value.Id;
					}
					else
					{
						// The column is NOT NULL, so clearing the parent leaves Guid.Empty rather
						// than null.
						this._AuditId = default(System.Guid);
					}
					SendPropertyChanged("PrescriptionAuditTrailEntity");
				}
			}
		}
		
		/// <summary>
		/// Without DeleteOnNull, clearing this reference only sets SourceVersionId to null and the
		/// row is kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionVersionEntity_PrescriptionAuditSubjectEntity", Storage="_PrescriptionVersionEntity", ThisKey="SourceVersionId", OtherKey="Id", IsForeignKey=true, DeleteRule="CASCADE")]
		public PrescriptionVersionEntity PrescriptionVersionEntity
		{
			get
			{
				return this._PrescriptionVersionEntity.Entity;
			}
			set
			{
				PrescriptionVersionEntity previousValue = this._PrescriptionVersionEntity.Entity;
				if (((previousValue != value) 
							|| (this._PrescriptionVersionEntity.HasLoadedOrAssignedValue == false)))
				{
					SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PrescriptionVersionEntity.Entity = null;
						previousValue.PrescriptionAuditSubjectEntities.Remove(this);
					}
					this._PrescriptionVersionEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionAuditSubjectEntities.Add(this);
						this._SourceVersionId = value.Id;
					}
					else
					{
						// Nullable key, so detaching the version stores null.
						this._SourceVersionId = default(Nullable<System.Guid>);
					}
					SendPropertyChanged("PrescriptionVersionEntity");
				}
			}
		}
		
		/// <summary>
		/// No delete rule here: clearing the user only nulls SourceUser.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionAuditSubjectEntity", Storage="_UserEntity", ThisKey="SourceUser", OtherKey="Id", IsForeignKey=true)]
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
					SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserEntity.Entity = null;
						previousValue.PrescriptionAuditSubjectEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionAuditSubjectEntities.Add(this);
						this._SourceUser = value.Id;
					}
					else
					{
						this._SourceUser = default(Nullable<System.Guid>);
					}
					SendPropertyChanged("UserEntity");
				}
			}
		}
		
		/// <summary>
		/// Called before any field is written, so listeners see the object while it still holds the
		/// old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object per call carries the name; association setters pass the association's
		/// name, not the key column's.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Plain row with four columns and no associations; the setters do not enforce the NVarChar
	/// lengths, which the database applies on submit.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AsyncMessagePatients")]
	public class AsyncMessagePatientEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same empty-name args pattern as the audit-subject class, kept separately per class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _IdentityValue;
		
		private string _IdentityType;
		
		private System.Guid _documentId;
		
		public AsyncMessagePatientEntity()
		{
		}
		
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
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentityValue", DbType="NVarChar(100)")]
		public string IdentityValue
		{
			get
			{
				return this._IdentityValue;
			}
			set
			{
				// String inequality compares contents, so null and the empty string count as
				// different values and both raise events.
				if ((this._IdentityValue != value))
				{
					this.SendPropertyChanging();
					this._IdentityValue = value;
					this.SendPropertyChanged("IdentityValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentityType", DbType="NVarChar(32)")]
		public string IdentityType
		{
			get
			{
				return this._IdentityType;
			}
			set
			{
				if ((this._IdentityType != value))
				{
					this.SendPropertyChanging();
					this._IdentityType = value;
					this.SendPropertyChanged("IdentityType");
				}
			}
		}
		
		/// <summary>
		/// The lowercase member name is used as it stands, in both the Storage mapping and the
		/// PropertyChanged name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_documentId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid documentId
		{
			get
			{
				return this._documentId;
			}
			set
			{
				if ((this._documentId != value))
				{
					this.SendPropertyChanging();
					this._documentId = value;
					this.SendPropertyChanged("documentId");
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
