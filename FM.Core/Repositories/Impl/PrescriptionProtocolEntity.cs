/*
 * Maps one row of dbo.PrescriptionProtocols for LINQ to SQL, with scalar columns and four
 * relationships: a child collection of PrescriptionProtocolsTemplatesEntity joined on ProtocolId,
 * and three foreign-key references. OrganizationHierarchyEntity follows OrganizationId, User
 * follows CreatedBy, and UserEntity follows UserId. Each scalar setter raises PropertyChanging
 * before and PropertyChanged after the write, with partial hooks around both. Each reference
 * setter keeps both sides consistent: it updates the other entity's collection and copies that
 * entity's Id into the matching key field. Once a reference has been loaded or assigned, setting
 * its key property directly throws, so the key changes only through the reference.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionProtocols")]
	public partial class PrescriptionProtocolEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty name is sent for every changing notification,
		/// so no per-property name is given before a change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		/// <summary>
		/// Nullable key behind the UserEntity reference, distinct from CreatedBy, which is the
		/// non-null key behind the User reference.
		/// </summary>
		private System.Nullable<System.Guid> _UserId;
		
		private string _Name;
		
		private string _Diagnosekode;
		
		private string _Behandlingsfase;
		
		private string _Oppmerksomhet;
		
		private string _DoseresEtter;
		
		private string _Unit;
		
		private System.Nullable<decimal> _UpperLimit;
		
		private System.Nullable<decimal> _LowerLimit;
		
		private string _Beskrivelse;
		
		private System.Nullable<System.Guid> _OrganizationId;
		
		private System.Guid _CreatedBy;
		
		private System.DateTime _CreateTime;
		
		private string _DiagnosekodeKodeverk;
		
		private string _DiagnoseDN;
		
		/// <summary>
		/// Holds the template rows whose ProtocolId equals this Id; the callbacks wired in the
		/// constructor set or clear each row's back-reference.
		/// </summary>
		private EntitySet<PrescriptionProtocolsTemplatesEntity> _PrescriptionProtocolsTemplatesEntities;
		
		private EntityRef<OrganizationHierarchyEntity> _OrganizationHierarchyEntity;
		
		/// <summary>
		/// Two references to UserEntity exist because two different key columns point at users;
		/// this one follows CreatedBy and pairs with the PrescriptionProtocolEntities collection on
		/// the user side.
		/// </summary>
		private EntityRef<UserEntity> _User;
		
		/// <summary>
		/// This reference follows UserId and pairs with PrescriptionProtocolEntities1 on the user
		/// side, so the two user links never share a collection.
		/// </summary>
		private EntityRef<UserEntity> _UserEntity;
		
		public PrescriptionProtocolEntity()
		{
			// Adding a row to this set calls attach_, and removing one calls detach_, which keeps
			// each template's PrescriptionProtocolEntity in step with membership.
			this._PrescriptionProtocolsTemplatesEntities = new EntitySet<PrescriptionProtocolsTemplatesEntity>(new Action<PrescriptionProtocolsTemplatesEntity>(this.attach_PrescriptionProtocolsTemplatesEntities), new Action<PrescriptionProtocolsTemplatesEntity>(this.detach_PrescriptionProtocolsTemplatesEntities));
			// A default EntityRef holds nothing and reports no loaded or assigned value, so the
			// key setters may change their keys freely until a reference is touched.
			this._OrganizationHierarchyEntity = default(EntityRef<OrganizationHierarchyEntity>);
			this._User = default(EntityRef<UserEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
			OnCreated();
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
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					// Once UserEntity has been loaded or set, changing the raw key would leave it
					// pointing elsewhere than the held object, so the setter throws; to change the
					// user, assign UserEntity, which rewrites _UserId itself.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserIdChanging(value);
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
					this.OnUserIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(256)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Diagnosekode", DbType="NVarChar(10)")]
		public string Diagnosekode
		{
			get
			{
				return this._Diagnosekode;
			}
			set
			{
				if ((this._Diagnosekode != value))
				{
					this.OnDiagnosekodeChanging(value);
					this.SendPropertyChanging();
					this._Diagnosekode = value;
					this.SendPropertyChanged("Diagnosekode");
					this.OnDiagnosekodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Behandlingsfase", DbType="NVarChar(2)")]
		public string Behandlingsfase
		{
			get
			{
				return this._Behandlingsfase;
			}
			set
			{
				if ((this._Behandlingsfase != value))
				{
					this.OnBehandlingsfaseChanging(value);
					this.SendPropertyChanging();
					this._Behandlingsfase = value;
					this.SendPropertyChanged("Behandlingsfase");
					this.OnBehandlingsfaseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oppmerksomhet", DbType="NVarChar(2)")]
		public string Oppmerksomhet
		{
			get
			{
				return this._Oppmerksomhet;
			}
			set
			{
				if ((this._Oppmerksomhet != value))
				{
					this.OnOppmerksomhetChanging(value);
					this.SendPropertyChanging();
					this._Oppmerksomhet = value;
					this.SendPropertyChanged("Oppmerksomhet");
					this.OnOppmerksomhetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoseresEtter", DbType="NVarChar(2)")]
		public string DoseresEtter
		{
			get
			{
				return this._DoseresEtter;
			}
			set
			{
				if ((this._DoseresEtter != value))
				{
					this.OnDoseresEtterChanging(value);
					this.SendPropertyChanging();
					this._DoseresEtter = value;
					this.SendPropertyChanged("DoseresEtter");
					this.OnDoseresEtterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(2)")]
		public string Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				if ((this._Unit != value))
				{
					this.OnUnitChanging(value);
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
					this.OnUnitChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,2) holds at most three digits before the point and two after, so the column
		/// range is -999.99 to 999.99; LowerLimit uses the same type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpperLimit", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> UpperLimit
		{
			get
			{
				return this._UpperLimit;
			}
			set
			{
				if ((this._UpperLimit != value))
				{
					this.OnUpperLimitChanging(value);
					this.SendPropertyChanging();
					this._UpperLimit = value;
					this.SendPropertyChanged("UpperLimit");
					this.OnUpperLimitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LowerLimit", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> LowerLimit
		{
			get
			{
				return this._LowerLimit;
			}
			set
			{
				if ((this._LowerLimit != value))
				{
					this.OnLowerLimitChanging(value);
					this.SendPropertyChanging();
					this._LowerLimit = value;
					this.SendPropertyChanged("LowerLimit");
					this.OnLowerLimitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beskrivelse", DbType="NVarChar(MAX)")]
		public string Beskrivelse
		{
			get
			{
				return this._Beskrivelse;
			}
			set
			{
				if ((this._Beskrivelse != value))
				{
					this.OnBeskrivelseChanging(value);
					this.SendPropertyChanging();
					this._Beskrivelse = value;
					this.SendPropertyChanged("Beskrivelse");
					this.OnBeskrivelseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganizationId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> OrganizationId
		{
			get
			{
				return this._OrganizationId;
			}
			set
			{
				if ((this._OrganizationId != value))
				{
					// The same rule as for UserId, here guarding OrganizationId against
					// OrganizationHierarchyEntity.
					if (this._OrganizationHierarchyEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnOrganizationIdChanging(value);
					this.SendPropertyChanging();
					this._OrganizationId = value;
					this.SendPropertyChanged("OrganizationId");
					this.OnOrganizationIdChanged();
				}
			}
		}
		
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
					// CreatedBy is guarded by the User reference, not by UserEntity, matching the
					// key each association declares.
					if (this._User.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiagnosekodeKodeverk", DbType="NVarChar(32)")]
		public string DiagnosekodeKodeverk
		{
			get
			{
				return this._DiagnosekodeKodeverk;
			}
			set
			{
				if ((this._DiagnosekodeKodeverk != value))
				{
					this.OnDiagnosekodeKodeverkChanging(value);
					this.SendPropertyChanging();
					this._DiagnosekodeKodeverk = value;
					this.SendPropertyChanged("DiagnosekodeKodeverk");
					this.OnDiagnosekodeKodeverkChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiagnoseDN", DbType="NVarChar(MAX)")]
		public string DiagnoseDN
		{
			get
			{
				return this._DiagnoseDN;
			}
			set
			{
				if ((this._DiagnoseDN != value))
				{
					this.OnDiagnoseDNChanging(value);
					this.SendPropertyChanging();
					this._DiagnoseDN = value;
					this.SendPropertyChanged("DiagnoseDN");
					this.OnDiagnoseDNChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionProtocolEntity_PrescriptionProtocolsTemplatesEntity", Storage="_PrescriptionProtocolsTemplatesEntities", ThisKey="Id", OtherKey="ProtocolId")]
		public EntitySet<PrescriptionProtocolsTemplatesEntity> PrescriptionProtocolsTemplatesEntities
		{
			get
			{
				return this._PrescriptionProtocolsTemplatesEntities;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object, so
				// the attach and detach callbacks stay wired to every row that ends up in it.
				this._PrescriptionProtocolsTemplatesEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OrganizationHierarchyEntity_PrescriptionProtocolEntity", Storage="_OrganizationHierarchyEntity", ThisKey="OrganizationId", OtherKey="Id", IsForeignKey=true)]
		public OrganizationHierarchyEntity OrganizationHierarchyEntity
		{
			get
			{
				return this._OrganizationHierarchyEntity.Entity;
			}
			set
			{
				OrganizationHierarchyEntity previousValue = this._OrganizationHierarchyEntity.Entity;
				// The second condition lets the first assignment go through even when it equals
				// the current empty value, so assigning null to an untouched reference still marks
				// it as assigned and locks OrganizationId.
				if (((previousValue != value) 
							|| (this._OrganizationHierarchyEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is touched;
						// if that Remove calls back into this setter with null, the guard sees
						// null equal to null with an assigned value and does nothing.
						this._OrganizationHierarchyEntity.Entity = null;
						previousValue.PrescriptionProtocolEntities.Remove(this);
					}
					this._OrganizationHierarchyEntity.Entity = value;
					if ((value != null))
					{
						// Entity is already set to value when Add runs, so a callback that sets
						// this property to the same value meets an equal, assigned reference and
						// returns at once.
						value.PrescriptionProtocolEntities.Add(this);
						// The backing field is written directly because OrganizationId's setter
						// would throw now that the reference is assigned; as a result no separate
						// OrganizationId change event is raised.
						this._OrganizationId = value.Id;
					}
					else
					{
						// Clearing the reference also clears the key, so the row is saved with no
						// organization.
						this._OrganizationId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("OrganizationHierarchyEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionProtocolEntity", Storage="_User", ThisKey="CreatedBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity User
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
						previousValue.PrescriptionProtocolEntities.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.PrescriptionProtocolEntities.Add(this);
						this._CreatedBy = value.Id;
					}
					else
					{
						// CreatedBy is a NOT NULL column, so clearing User sets it to
						// default(Guid) rather than null.
						this._CreatedBy = default(System.Guid);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionProtocolEntity1", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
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
						// This side uses PrescriptionProtocolEntities1, the collection paired with
						// the UserId association, so detaching here leaves the CreatedBy link on
						// that user untouched.
						previousValue.PrescriptionProtocolEntities1.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionProtocolEntities1.Add(this);
						this._UserId = value.Id;
					}
					else
					{
						this._UserId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("UserEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Also sent from the reference setters and the template callbacks, so a listener learns of
		/// relationship changes through the same event as column changes.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_PrescriptionProtocolsTemplatesEntities(PrescriptionProtocolsTemplatesEntity entity)
		{
			// The notification precedes the back-reference write, so this protocol is reported as
			// changing before the template's PrescriptionProtocolEntity points at it.
			this.SendPropertyChanging();
			entity.PrescriptionProtocolEntity = this;
		}
		
		private void detach_PrescriptionProtocolsTemplatesEntities(PrescriptionProtocolsTemplatesEntity entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference on removal means a template taken out of the set no
			// longer names this protocol.
			entity.PrescriptionProtocolEntity = null;
		}
		
		/// <summary>
		/// If no other part of the class implements these hooks, the calls to them have no effect;
		/// an implementation runs inside each setter only after the equality guard passes.
		/// </summary>
		partial void OnCreated();
		partial void OnIdChanging(System.Guid value);
		partial void OnIdChanged();
		partial void OnUserIdChanging(System.Nullable<System.Guid> value);
		partial void OnUserIdChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnDiagnosekodeChanging(string value);
		partial void OnDiagnosekodeChanged();
		partial void OnBehandlingsfaseChanging(string value);
		partial void OnBehandlingsfaseChanged();
		partial void OnOppmerksomhetChanging(string value);
		partial void OnOppmerksomhetChanged();
		partial void OnDoseresEtterChanging(string value);
		partial void OnDoseresEtterChanged();
		partial void OnUnitChanging(string value);
		partial void OnUnitChanged();
		partial void OnUpperLimitChanging(System.Nullable<decimal> value);
		partial void OnUpperLimitChanged();
		partial void OnLowerLimitChanging(System.Nullable<decimal> value);
		partial void OnLowerLimitChanged();
		partial void OnBeskrivelseChanging(string value);
		partial void OnBeskrivelseChanged();
		partial void OnOrganizationIdChanging(System.Nullable<System.Guid> value);
		partial void OnOrganizationIdChanged();
		partial void OnCreatedByChanging(System.Guid value);
		partial void OnCreatedByChanged();
		partial void OnCreateTimeChanging(System.DateTime value);
		partial void OnCreateTimeChanged();
		partial void OnDiagnosekodeKodeverkChanging(string value);
		partial void OnDiagnosekodeKodeverkChanged();
		partial void OnDiagnoseDNChanging(string value);
		partial void OnDiagnoseDNChanged();
	}
}
#pragma warning restore 1591
