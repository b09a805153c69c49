/*
 * Two LINQ to SQL entity classes map rows of an audit trail table and a client credentials table,
 * and support change tracking through the two notify interfaces. Every column setter does nothing
 * when the new value equals the current one. Otherwise it raises PropertyChanging, stores the
 * value, then raises PropertyChanged with the property name. Association setters keep both ends of
 * a link in step: they remove this row from the old parent's collection, add it to the new one,
 * and copy the parent's Id into the key field. Each child collection is built with attach and
 * detach callbacks that set or clear the child's back-reference.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace FM.Core.Repositories.Impl {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionAuditTrail")]
	public class PrescriptionAuditTrailEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared args object with an empty property name is reused for every
		/// PropertyChanging event, so listeners learn that a change is coming but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _User;
		
		private System.DateTime _Timestamp;
		
		private short _Operation;
		
		private System.Guid _Patient;
		
		private string _SourceVib;
		
		private string _TargetVib;
		
		/// <summary>
		/// Holds child rows whose AuditId equals this row's Id, as declared on the
		/// PrescriptionAuditSubjectEntities association.
		/// </summary>
		private EntitySet<PrescriptionAuditSubjectEntity> _PrescriptionAuditSubjectEntities;
		
		private EntitySet<PatientDischargeEntity> _PatientDischargeEntities;
		
		/// <summary>
		/// Holds the loaded or assigned user. Its HasLoadedOrAssignedValue flag decides whether the
		/// key setters and the reference setters may proceed.
		/// </summary>
		private EntityRef<UserEntity> _UserEntity;
		
		private EntityRef<PatientEntity> _PatientEntity;
		
		public PrescriptionAuditTrailEntity()
		{
			// Passing the callbacks here means that adding an item to, or removing one from,
			// either collection also sets or clears that item's reference back to this row.
			this._PrescriptionAuditSubjectEntities = new EntitySet<PrescriptionAuditSubjectEntity>(new Action<PrescriptionAuditSubjectEntity>(this.attach_PrescriptionAuditSubjectEntities), new Action<PrescriptionAuditSubjectEntity>(this.detach_PrescriptionAuditSubjectEntities));
			this._PatientDischargeEntities = new EntitySet<PatientDischargeEntity>(new Action<PatientDischargeEntity>(this.attach_PatientDischargeEntities), new Action<PatientDischargeEntity>(this.detach_PatientDischargeEntities));
			// A default EntityRef counts as neither loaded nor assigned, so the Patient key can be
			// set freely until PatientEntity is assigned or loaded.
			this._UserEntity = default(EntityRef<UserEntity>);
			this._PatientEntity = default(EntityRef<PatientEntity>);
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
				// Comparing first means that assigning the current value raises no events, so
				// change-tracking listeners see nothing.
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// The column name is bracketed because USER is a reserved word in SQL Server.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid User
		{
			get
			{
				return this._User;
			}
			set
			{
				// This setter does not consult _UserEntity. It changes only the key field and
				// leaves any assigned UserEntity reference as it was.
				if ((this._User != value))
				{
					this.SendPropertyChanging();
					this._User = value;
					this.SendPropertyChanged("User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timestamp", DbType="DateTime NOT NULL")]
		public System.DateTime Timestamp
		{
			get
			{
				return this._Timestamp;
			}
			set
			{
				if ((this._Timestamp != value))
				{
					this.SendPropertyChanging();
					this._Timestamp = value;
					this.SendPropertyChanged("Timestamp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Operation", DbType="SmallInt NOT NULL")]
		public short Operation
		{
			get
			{
				return this._Operation;
			}
			set
			{
				if ((this._Operation != value))
				{
					this.SendPropertyChanging();
					this._Operation = value;
					this.SendPropertyChanged("Operation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Patient", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid Patient
		{
			get
			{
				return this._Patient;
			}
			set
			{
				if ((this._Patient != value))
				{
					// Once PatientEntity has been loaded or assigned, the key can only change
					// through that reference. Setting it here throws
					// ForeignKeyReferenceAlreadyHasValueException, so the key and the reference
					// stay in agreement.
					if (this._PatientEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Patient = value;
					this.SendPropertyChanged("Patient");
				}
			}
		}
		
		/// <summary>
		/// Has no CanBeNull=false and maps to a nullable NVarChar(MAX), so null is accepted, as it
		/// is for TargetVib.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceVib", DbType="NVarChar(MAX)")]
		public string SourceVib
		{
			get
			{
				return this._SourceVib;
			}
			set
			{
				if ((this._SourceVib != value))
				{
					this.SendPropertyChanging();
					this._SourceVib = value;
					this.SendPropertyChanged("SourceVib");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetVib", DbType="NVarChar(MAX)")]
		public string TargetVib
		{
			get
			{
				return this._TargetVib;
			}
			set
			{
				if ((this._TargetVib != value))
				{
					this.SendPropertyChanging();
					this._TargetVib = value;
					this.SendPropertyChanged("TargetVib");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionAuditTrailEntity_PrescriptionAuditSubjectEntity", Storage="_PrescriptionAuditSubjectEntities", ThisKey="Id", OtherKey="AuditId")]
		public EntitySet<PrescriptionAuditSubjectEntity> PrescriptionAuditSubjectEntities
		{
			get
			{
				return this._PrescriptionAuditSubjectEntities;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet rather than the instance,
				// so the attach and detach callbacks wired in the constructor stay in effect.
				this._PrescriptionAuditSubjectEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionAuditTrailEntity_PatientDischargeEntity", Storage="_PatientDischargeEntities", ThisKey="Id", OtherKey="AuditRestoreId")]
		public EntitySet<PatientDischargeEntity> PatientDischargeEntities
		{
			get
			{
				return this._PatientDischargeEntities;
			}
			set
			{
				this._PatientDischargeEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as the holder of the key: the User column refers to
		/// UserEntity.Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionAuditTrailEntity", Storage="_UserEntity", ThisKey="User", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				UserEntity previousValue = this._UserEntity.Entity;
				// Proceeds when the reference changes, or when nothing has been loaded or assigned
				// yet. For example, assigning null to a new entity still runs the body, records an
				// explicit assignment and sets _User to the Guid default.
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old parent's
						// collection. If that removal sets this property back to null, the setter
						// then sees no change and returns instead of recursing.
						this._UserEntity.Entity = null;
						previousValue.PrescriptionAuditTrailEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						// Adding to the new parent's collection keeps both sides consistent. Any
						// re-entry from that collection finds the reference already equal to value
						// and stops.
						value.PrescriptionAuditTrailEntities.Add(this);
						// Writes the field directly rather than the User property, so no separate
						// "User" change events are raised.
						this._User = value.Id;
					}
					else
					{
						this._User = default(System.Guid);
					}
					this.SendPropertyChanged("UserEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_PrescriptionAuditTrailEntity", Storage="_PatientEntity", ThisKey="Patient", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity
		{
			get
			{
				return this._PatientEntity.Entity;
			}
			set
			{
				PatientEntity previousValue = this._PatientEntity.Entity;
				// Same flow as UserEntity: detach from the old patient, attach to the new one,
				// then copy the key.
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PatientEntity.Entity = null;
						previousValue.PrescriptionAuditTrailEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionAuditTrailEntities.Add(this);
						// Writes the field directly. The Patient setter would throw here, because
						// _PatientEntity now holds a value.
						this._Patient = value.Id;
					}
					else
					{
						this._Patient = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can intercept change notification. Always sends the shared
		/// empty-name args.
		/// </summary>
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
				// A new args object is created per call so that it carries the specific property
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// The EntitySet calls this when an item is added. This row raises PropertyChanging because
		/// its collection changed, then points the child's reference here.
		/// </summary>
		private void attach_PrescriptionAuditSubjectEntities(PrescriptionAuditSubjectEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionAuditTrailEntity = this;
		}
		
		private void detach_PrescriptionAuditSubjectEntities(PrescriptionAuditSubjectEntity entity)
		{
			this.SendPropertyChanging();
			// The EntitySet calls this when an item is removed. Clearing the child's reference
			// ends its link to this row.
			entity.PrescriptionAuditTrailEntity = null;
		}

		/// <summary>
		/// Same pattern for discharge rows, which link to this row through their AuditRestoreId
		/// column.
		/// </summary>
		private void attach_PatientDischargeEntities(PatientDischargeEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionAuditTrailEntity = this;
		}
		
		private void detach_PatientDischargeEntities(PatientDischargeEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionAuditTrailEntity = null;
		}
	}

	/// <summary>
	/// Maps to table dbo.HelseIdClients. Each row holds client credentials and a cached access
	/// token, and is linked to an organization hierarchy row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.HelseIdClients")]
	public class HelseIdClientEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		/// <summary>
		/// The identifier is spelled OrganizationHierarcyId in the field, the property, the Storage
		/// name and the association's ThisKey. Renaming it means changing all of them together.
		/// </summary>
		private System.Guid _OrganizationHierarcyId;
		
		private string _ClientId;
		
		private string _ClientSecret;
		
		private string _AccessToken;
		
		/// <summary>
		/// Maps to a nullable DateTime column, so null is a legal stored value.
		/// </summary>
		private System.Nullable<System.DateTime> _AccessTokenExpire;
		
		private EntitySet<HelseIdPatientTokenEntity> _HelseIdPatientTokenEntities;
		
		private EntityRef<OrganizationHierarchyEntity> _OrganizationHierarchyEntity;
		
		public HelseIdClientEntity()
		{
			this._HelseIdPatientTokenEntities = new EntitySet<HelseIdPatientTokenEntity>(new Action<HelseIdPatientTokenEntity>(this.attach_HelseIdPatientTokenEntities), new Action<HelseIdPatientTokenEntity>(this.detach_HelseIdPatientTokenEntities));
			this._OrganizationHierarchyEntity = default(EntityRef<OrganizationHierarchyEntity>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganizationHierarcyId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid OrganizationHierarcyId
		{
			get
			{
				return this._OrganizationHierarcyId;
			}
			set
			{
				if ((this._OrganizationHierarcyId != value))
				{
					// Same guard as Patient on the audit trail: once OrganizationHierarchyEntity
					// is loaded or assigned, the key must change through that reference.
					if (this._OrganizationHierarchyEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OrganizationHierarcyId = value;
					this.SendPropertyChanged("OrganizationHierarcyId");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, as it does for ClientSecret.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientId", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ClientId
		{
			get
			{
				return this._ClientId;
			}
			set
			{
				if ((this._ClientId != value))
				{
					this.SendPropertyChanging();
					this._ClientId = value;
					this.SendPropertyChanged("ClientId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientSecret", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ClientSecret
		{
			get
			{
				return this._ClientSecret;
			}
			set
			{
				if ((this._ClientSecret != value))
				{
					this.SendPropertyChanging();
					this._ClientSecret = value;
					this.SendPropertyChanged("ClientSecret");
				}
			}
		}
		
		/// <summary>
		/// A nullable NVarChar(4000) column, stored next to AccessTokenExpire.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessToken", DbType="NVarChar(4000)")]
		public string AccessToken
		{
			get
			{
				return this._AccessToken;
			}
			set
			{
				if ((this._AccessToken != value))
				{
					this.SendPropertyChanging();
					this._AccessToken = value;
					this.SendPropertyChanged("AccessToken");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessTokenExpire", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccessTokenExpire
		{
			get
			{
				return this._AccessTokenExpire;
			}
			set
			{
				// Nullable comparison treats null and null as equal, and null and a date as
				// different. Clearing an already null value therefore raises no events.
				if ((this._AccessTokenExpire != value))
				{
					this.SendPropertyChanging();
					this._AccessTokenExpire = value;
					this.SendPropertyChanged("AccessTokenExpire");
				}
			}
		}
		
		/// <summary>
		/// Holds token rows whose HelseClientId equals this client's Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelseIdClientEntity_HelseIdPatientTokenEntity", Storage="_HelseIdPatientTokenEntities", ThisKey="Id", OtherKey="HelseClientId")]
		public EntitySet<HelseIdPatientTokenEntity> HelseIdPatientTokenEntities
		{
			get
			{
				return this._HelseIdPatientTokenEntities;
			}
			set
			{
				this._HelseIdPatientTokenEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OrganizationHierarchyEntity_HelseIdClientEntity", Storage="_OrganizationHierarchyEntity", ThisKey="OrganizationHierarcyId", OtherKey="Id", IsForeignKey=true)]
		public OrganizationHierarchyEntity OrganizationHierarchyEntity
		{
			get
			{
				return this._OrganizationHierarchyEntity.Entity;
			}
			set
			{
				OrganizationHierarchyEntity previousValue = this._OrganizationHierarchyEntity.Entity;
				// Proceeds when the reference changes, or when no reference has been loaded or
				// assigned yet, as in the audit trail reference setters.
				if (((previousValue != value) 
							|| (this._OrganizationHierarchyEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OrganizationHierarchyEntity.Entity = null;
						previousValue.HelseIdClientEntities.Remove(this);
					}
					this._OrganizationHierarchyEntity.Entity = value;
					if ((value != null))
					{
						value.HelseIdClientEntities.Add(this);
						// Writes the field directly. The OrganizationHierarcyId setter would throw
						// once the reference holds a value.
						this._OrganizationHierarcyId = value.Id;
					}
					else
					{
						// A null reference resets the key to the Guid default.
						this._OrganizationHierarcyId = default(System.Guid);
					}
					this.SendPropertyChanged("OrganizationHierarchyEntity");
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

		/// <summary>
		/// Raises PropertyChanging on this client, then points the added token row back at it.
		/// </summary>
		private void attach_HelseIdPatientTokenEntities(HelseIdPatientTokenEntity entity)
		{
			this.SendPropertyChanging();
			entity.HelseIdClientEntity = this;
		}
		
		private void detach_HelseIdPatientTokenEntities(HelseIdPatientTokenEntity entity)
		{
			// Clears the removed token row's reference to this client.
			this.SendPropertyChanging();
			entity.HelseIdClientEntity = null;
		}
	}
}
#pragma warning restore 1591
