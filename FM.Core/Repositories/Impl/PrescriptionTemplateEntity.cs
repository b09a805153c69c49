/*
 * Maps a row of dbo.PrescriptionTemplates for LINQ to SQL. A row carries a name, a soft-delete
 * flag and time, and foreign keys to a prescription, an optional user, an optional organization
 * node and, through Original, an optional template. Each foreign key appears twice, as a scalar
 * Guid column and as an EntityRef association. The association setters write the scalar field
 * directly and keep the other side's PrescriptionTemplateEntities collection in step. The scalar
 * setters throw once their association is loaded or assigned. The self-reference also gives each
 * template an EntitySet of the templates whose Original points at it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionTemplates")]
	public class PrescriptionTemplateEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name serves every PropertyChanging
		/// raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _Name;
		
		private System.Guid _PrescriptionId;
		
		private System.Nullable<System.Guid> _UserId;
		
		private System.Nullable<System.Guid> _OrganizationId;
		
		private bool _IsDeleted;
		
		private System.Nullable<System.DateTime> _DeletedTime;

		private System.Nullable<System.Guid> _Original;
		
		private EntitySet<PrescriptionProtocolsTemplatesEntity> _PrescriptionProtocolsTemplatesEntities;
		
		/// <summary>
		/// Templates whose Original equals this template's Id, which is the many side of the
		/// self-reference.
		/// </summary>
		private EntitySet<PrescriptionTemplateEntity> _PrescriptionTemplateEntities;
		
		/// <summary>
		/// Reference to the template named by Original. Its inverse is
		/// _PrescriptionTemplateEntities on that template.
		/// </summary>
		private EntityRef<PrescriptionTemplateEntity> _PrescriptionTemplate1;
		
		private EntityRef<OrganizationHierarchyEntity> _OrganizationHierarchyEntity;
		
		private EntityRef<PrescriptionEntity> _PrescriptionEntity;
		
		private EntityRef<UserEntity> _UserEntity;
		
		public PrescriptionTemplateEntity()
		{
			this._PrescriptionProtocolsTemplatesEntities = new EntitySet<PrescriptionProtocolsTemplatesEntity>(new Action<PrescriptionProtocolsTemplatesEntity>(this.attach_PrescriptionProtocolsTemplatesEntities), new Action<PrescriptionProtocolsTemplatesEntity>(this.detach_PrescriptionProtocolsTemplatesEntities));
			this._PrescriptionTemplateEntities = new EntitySet<PrescriptionTemplateEntity>(new Action<PrescriptionTemplateEntity>(this.attach_PrescriptionTemplateEntities), new Action<PrescriptionTemplateEntity>(this.detach_PrescriptionTemplateEntities));
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false.
			// That lets the scalar key setters run freely until the matching association is loaded
			// or assigned.
			this._PrescriptionTemplate1 = default(EntityRef<PrescriptionTemplateEntity>);
			this._OrganizationHierarchyEntity = default(EntityRef<OrganizationHierarchyEntity>);
			this._PrescriptionEntity = default(EntityRef<PrescriptionEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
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
					// Once the related prescription is loaded or assigned, this key may only
					// change through PrescriptionEntity. A change here would leave the key and the
					// referenced entity disagreeing, so the setter throws instead. UserId and
					// OrganizationId are guarded the same way.
					if (this._PrescriptionEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PrescriptionId = value;
					this.SendPropertyChanged("PrescriptionId");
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
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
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
					if (this._OrganizationHierarchyEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OrganizationId = value;
					this.SendPropertyChanged("OrganizationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDeleted", DbType="Bit NOT NULL")]
		public bool IsDeleted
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Original", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> Original
		{
			get
			{
				return this._Original;
			}
			set
			{
				if ((this._Original != value))
				{
					// Guarded by the self-reference: after PrescriptionTemplate1 is set or loaded,
					// Original can change only through that property.
					if (this._PrescriptionTemplate1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Original = value;
					this.SendPropertyChanged("Original");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionTemplateEntity_PrescriptionProtocolsTemplatesEntity", Storage="_PrescriptionProtocolsTemplatesEntities", ThisKey="Id", OtherKey="TemplateId")]
		public EntitySet<PrescriptionProtocolsTemplatesEntity> PrescriptionProtocolsTemplatesEntities
		{
			get
			{
				return this._PrescriptionProtocolsTemplatesEntities;
			}
			set
			{
				this._PrescriptionProtocolsTemplatesEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Both ends of the self-reference share one association name. This end collects children
		/// by matching their Original to this Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionTemplateEntity_PrescriptionTemplateEntity", Storage="_PrescriptionTemplateEntities", ThisKey="Id", OtherKey="Original")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionTemplateEntity_PrescriptionTemplateEntity", Storage="_PrescriptionTemplate1", ThisKey="Original", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionTemplateEntity PrescriptionTemplate1
		{
			get
			{
				return this._PrescriptionTemplate1.Entity;
			}
			set
			{
				PrescriptionTemplateEntity previousValue = this._PrescriptionTemplate1.Entity;
				// The second test lets a first assignment of an unchanged value, including null,
				// go through, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._PrescriptionTemplate1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. The old parent's detach callback
						// then sets PrescriptionTemplate1 to null again, finds previousValue and
						// value both null with HasLoadedOrAssignedValue true, and returns without
						// recursing.
						this._PrescriptionTemplate1.Entity = null;
						previousValue.PrescriptionTemplateEntities.Remove(this);
					}
					// Set before Add for the same reason. The attach callback assigns this same
					// parent again, sees no change and does nothing.
					this._PrescriptionTemplate1.Entity = value;
					if ((value != null))
					{
						value.PrescriptionTemplateEntities.Add(this);
						// Writes the field rather than the Original property, because the property
						// would throw now that the reference is assigned.
						this._Original = value.Id;
					}
					else
					{
						// Clearing the parent also clears Original to null.
						this._Original = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("PrescriptionTemplate1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OrganizationHierarchyEntity_PrescriptionTemplateEntity", Storage="_OrganizationHierarchyEntity", ThisKey="OrganizationId", OtherKey="Id", IsForeignKey=true)]
		public OrganizationHierarchyEntity OrganizationHierarchyEntity
		{
			get
			{
				return this._OrganizationHierarchyEntity.Entity;
			}
			set
			{
				OrganizationHierarchyEntity previousValue = this._OrganizationHierarchyEntity.Entity;
				if (((previousValue != value) 
							|| (this._OrganizationHierarchyEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OrganizationHierarchyEntity.Entity = null;
						// The template leaves the old organization node's collection before it
						// joins the new node's collection. The same ordering against the entity
						// reference as in PrescriptionTemplate1 stops the callbacks from
						// recursing.
						previousValue.PrescriptionTemplateEntities.Remove(this);
					}
					this._OrganizationHierarchyEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionTemplateEntities.Add(this);
						this._OrganizationId = value.Id;
					}
					else
					{
						this._OrganizationId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("OrganizationHierarchyEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionTemplateEntity", Storage="_PrescriptionEntity", ThisKey="PrescriptionId", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionEntity PrescriptionEntity
		{
			get
			{
				return this._PrescriptionEntity.Entity;
			}
			set
			{
				PrescriptionEntity previousValue = this._PrescriptionEntity.Entity;
				// Follows the same detach, assign and attach sequence as PrescriptionTemplate1,
				// applied to the required prescription link.
				if (((previousValue != value) 
							|| (this._PrescriptionEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PrescriptionEntity.Entity = null;
						previousValue.PrescriptionTemplateEntities.Remove(this);
					}
					this._PrescriptionEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionTemplateEntities.Add(this);
						this._PrescriptionId = value.Id;
					}
					else
					{
						// PrescriptionId is not nullable, so clearing the prescription leaves
						// Guid.Empty in the key rather than null.
						this._PrescriptionId = default(System.Guid);
					}
					this.SendPropertyChanged("PrescriptionEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionTemplateEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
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
						previousValue.PrescriptionTemplateEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionTemplateEntities.Add(this);
						// The user's Id is copied into the key so that the key and the reference
						// agree. Clearing the user sets UserId back to null.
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
		/// Raised by every setter before its field changes and by the collection callbacks, so a
		/// tracking DataContext can record the entity's prior state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after each change with the name of the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Adding a protocol-template row to this set points that row back at this template. The
		/// matching detach callback clears the back-reference.
		/// </summary>
		private void attach_PrescriptionProtocolsTemplatesEntities(PrescriptionProtocolsTemplatesEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionTemplateEntity = this;
		}
		
		private void detach_PrescriptionProtocolsTemplatesEntities(PrescriptionProtocolsTemplatesEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionTemplateEntity = null;
		}
		
		/// <summary>
		/// Adding a template to this set makes this template its parent through
		/// PrescriptionTemplate1, and that setter first removes it from any previous parent's set.
		/// Example: adding template B, child of A, to C's set goes through B.PrescriptionTemplate1
		/// = C, removes B from A's set and sets B.Original to C.Id.
		/// </summary>
		private void attach_PrescriptionTemplateEntities(PrescriptionTemplateEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionTemplate1 = this;
		}
		
		/// <summary>
		/// Removing a template from this set clears its parent reference, which also sets its
		/// Original to null.
		/// </summary>
		private void detach_PrescriptionTemplateEntities(PrescriptionTemplateEntity entity)
		{
			this.SendPropertyChanging();
			entity.PrescriptionTemplate1 = null;
		}
	}
}
