/*
 * Maps one row of the dbo.Preparations table to a LINQ to SQL entity that reports its own changes.
 * Each column setter compares the new value with the stored one and, only when they differ, raises
 * PropertyChanging, writes the field, then raises PropertyChanged. Three child collections are
 * EntitySets whose attach and detach callbacks set or clear each child's PreparationEntity
 * back-reference. Two parent references are EntityRefs whose setters keep the parent's
 * PreparationEntities collection and the matching foreign-key Guid in step. The foreign-key Guid
 * setters refuse changes once their reference has been loaded or assigned, so after that point a
 * parent can only be changed through its reference property.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Preparations")]
	public partial class PreparationEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed for every PropertyChanging
		/// event, so listeners learn that some property is about to change but not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _Name;
		
		private string _Instructions;
		
		private System.DateTime _Created;
		
		/// <summary>
		/// The property is a nullable double while the mapped column is Decimal(15,5), so the
		/// column keeps at most five decimal places of whatever is stored here.
		/// </summary>
		private System.Nullable<double> _PackageSize;
		
		private string _PackageUnit;
		
		private string _Form;
		
		private System.Nullable<bool> _NameIncludesIngredients;
		
		private System.Nullable<bool> _NameIncludesAmountOrStrength;
		
		private System.Nullable<bool> _IsPrescriptionCopy;
		
		private bool _Active;
		
		private System.Nullable<System.Guid> _OrganizationId;
		
		private System.Nullable<System.Guid> _UserId;
		
		private string _PreparationType;
		
		private EntitySet<MedicationKortdoseEntity> _MedicationKortdoseEntities;
		
		private EntitySet<PreparationItemEntity> _PreparationItemEntities;
		
		private EntitySet<HelfoApplicationItemEntity> _HelfoApplicationItemEntities;
		
		private EntityRef<OrganizationHierarchyEntity> _OrganizationHierarchyEntity;
		
		private EntityRef<UserEntity> _UserEntity;

		/// <summary>
		/// Each EntitySet is given this object's attach and detach callbacks, so adding a child to
		/// a collection also points the child back at this preparation. The EntityRefs start empty,
		/// with HasLoadedOrAssignedValue false until one is loaded or assigned.
		/// </summary>
		public PreparationEntity()
		{
			this._MedicationKortdoseEntities = new EntitySet<MedicationKortdoseEntity>(new Action<MedicationKortdoseEntity>(this.attach_MedicationKortdoseEntities), new Action<MedicationKortdoseEntity>(this.detach_MedicationKortdoseEntities));
			this._PreparationItemEntities = new EntitySet<PreparationItemEntity>(new Action<PreparationItemEntity>(this.attach_PreparationItemEntities), new Action<PreparationItemEntity>(this.detach_PreparationItemEntities));
			this._HelfoApplicationItemEntities = new EntitySet<HelfoApplicationItemEntity>(new Action<HelfoApplicationItemEntity>(this.attach_HelfoApplicationItemEntities), new Action<HelfoApplicationItemEntity>(this.detach_HelfoApplicationItemEntities));
			this._OrganizationHierarchyEntity = default(EntityRef<OrganizationHierarchyEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
		}
		
		/// <summary>
		/// The key is used as ThisKey by all three child associations, which match it against their
		/// PreparationId.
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
				// Because of this equality guard, assigning the value already held raises no
				// events and does not mark the entity as changed. The same pattern appears in
				// every column setter below.
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares the column non-null, but the setter itself does not reject a null
		/// Name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Instructions", DbType="NVarChar(MAX)")]
		public string Instructions
		{
			get
			{
				return this._Instructions;
			}
			set
			{
				if ((this._Instructions != value))
				{
					this.SendPropertyChanging();
					this._Instructions = value;
					this.SendPropertyChanged("Instructions");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Created = value;
					this.SendPropertyChanged("Created");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageSize", DbType="Decimal(15,5)")]
		public System.Nullable<double> PackageSize
		{
			get
			{
				return this._PackageSize;
			}
			set
			{
				if ((this._PackageSize != value))
				{
					this.SendPropertyChanging();
					this._PackageSize = value;
					this.SendPropertyChanged("PackageSize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageUnit", DbType="NVarChar(50)")]
		public string PackageUnit
		{
			get
			{
				return this._PackageUnit;
			}
			set
			{
				if ((this._PackageUnit != value))
				{
					this.SendPropertyChanging();
					this._PackageUnit = value;
					this.SendPropertyChanged("PackageUnit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Form", DbType="NVarChar(10)")]
		public string Form
		{
			get
			{
				return this._Form;
			}
			set
			{
				if ((this._Form != value))
				{
					this.SendPropertyChanging();
					this._Form = value;
					this.SendPropertyChanged("Form");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameIncludesIngredients", DbType="Bit")]
		public System.Nullable<bool> NameIncludesIngredients
		{
			get
			{
				return this._NameIncludesIngredients;
			}
			set
			{
				if ((this._NameIncludesIngredients != value))
				{
					this.SendPropertyChanging();
					this._NameIncludesIngredients = value;
					this.SendPropertyChanged("NameIncludesIngredients");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameIncludesAmountOrStrength", DbType="Bit")]
		public System.Nullable<bool> NameIncludesAmountOrStrength
		{
			get
			{
				return this._NameIncludesAmountOrStrength;
			}
			set
			{
				if ((this._NameIncludesAmountOrStrength != value))
				{
					this.SendPropertyChanging();
					this._NameIncludesAmountOrStrength = value;
					this.SendPropertyChanged("NameIncludesAmountOrStrength");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPrescriptionCopy", DbType="Bit")]
		public System.Nullable<bool> IsPrescriptionCopy
		{
			get
			{
				return this._IsPrescriptionCopy;
			}
			set
			{
				if ((this._IsPrescriptionCopy != value))
				{
					this.SendPropertyChanging();
					this._IsPrescriptionCopy = value;
					this.SendPropertyChanged("IsPrescriptionCopy");
				}
			}
		}
		
		/// <summary>
		/// Unlike the nullable Bit columns, Active is a plain bool, so a newly constructed entity
		/// starts as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL")]
		public bool Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				if ((this._Active != value))
				{
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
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
					// Once OrganizationHierarchyEntity has been loaded or assigned, changing the
					// id directly throws ForeignKeyReferenceAlreadyHasValueException. This keeps
					// the stored id from disagreeing with the referenced object.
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
					// This follows the same rule as OrganizationId: after UserEntity has been
					// loaded or assigned, the id can only change through that reference.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreparationType", DbType="VarChar(5)")]
		public string PreparationType
		{
			get
			{
				return this._PreparationType;
			}
			set
			{
				if ((this._PreparationType != value))
				{
					this.SendPropertyChanging();
					this._PreparationType = value;
					this.SendPropertyChanged("PreparationType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PreparationEntity_MedicationKortdoseEntity", Storage="_MedicationKortdoseEntities", ThisKey="Id", OtherKey="PreparationId")]
		public EntitySet<MedicationKortdoseEntity> MedicationKortdoseEntities
		{
			get
			{
				return this._MedicationKortdoseEntities;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object
				// itself, so the attach and detach callbacks wired in the constructor stay in
				// effect.
				this._MedicationKortdoseEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PreparationEntity_PreparationItemEntity", Storage="_PreparationItemEntities", ThisKey="Id", OtherKey="PreparationId")]
		public EntitySet<PreparationItemEntity> PreparationItemEntities
		{
			get
			{
				return this._PreparationItemEntities;
			}
			set
			{
				// As with the other collections, Assign keeps the constructor's callbacks attached
				// to this set.
				this._PreparationItemEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PreparationEntity_HelfoApplicationItemEntity", Storage="_HelfoApplicationItemEntities", ThisKey="Id", OtherKey="PreparationId")]
		public EntitySet<HelfoApplicationItemEntity> HelfoApplicationItemEntities
		{
			get
			{
				return this._HelfoApplicationItemEntities;
			}
			set
			{
				this._HelfoApplicationItemEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OrganizationHierarchyEntity_PreparationEntity", Storage="_OrganizationHierarchyEntity", ThisKey="OrganizationId", OtherKey="Id", IsForeignKey=true)]
		public OrganizationHierarchyEntity OrganizationHierarchyEntity
		{
			get
			{
				return this._OrganizationHierarchyEntity.Entity;
			}
			set
			{
				OrganizationHierarchyEntity previousValue = this._OrganizationHierarchyEntity.Entity;
				// The second test lets the first assignment through even when it matches. For
				// example, a new entity with OrganizationId set to some Guid and no loaded
				// reference, when assigned null, still enters the block and ends with
				// OrganizationId null.
				if (((previousValue != value) 
							|| (this._OrganizationHierarchyEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before removing this entity from the old parent's
					// collection. Any call back into this setter with null then finds the previous
					// value already null and assigned, and the guard above makes it return at
					// once.
					if ((previousValue != null))
					{
						this._OrganizationHierarchyEntity.Entity = null;
						previousValue.PreparationEntities.Remove(this);
					}
					// The reference is set before joining the new parent's collection for the same
					// reason. The id is then copied straight into the field, bypassing the
					// OrganizationId setter, which would throw now that the reference is assigned.
					this._OrganizationHierarchyEntity.Entity = value;
					if ((value != null))
					{
						value.PreparationEntities.Add(this);
						this._OrganizationId = value.Id;
					}
					else
					{
						// Clearing the parent also clears the foreign key, so the row is saved
						// with a null OrganizationId.
						this._OrganizationId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("OrganizationHierarchyEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PreparationEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				// This mirrors the OrganizationHierarchyEntity setter: detach from the old user's
				// PreparationEntities, attach to the new one, and write UserId directly, or null
				// when value is null.
				UserEntity previousValue = this._UserEntity.Entity;
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserEntity.Entity = null;
						previousValue.PreparationEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.PreparationEntities.Add(this);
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
		/// This is virtual, so a subclass can change how change notices are raised. Here it is
		/// called before any field is written, giving listeners the chance to record the old state.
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
				// Unlike the changing event, each changed event gets new args carrying the actual
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// This runs when a child is added to MedicationKortdoseEntities. It flags this entity as
		/// changing, then sets the child's PreparationEntity so the child side records the link
		/// too.
		/// </summary>
		private void attach_MedicationKortdoseEntities(MedicationKortdoseEntity entity)
		{
			this.SendPropertyChanging();
			entity.PreparationEntity = this;
		}
		
		/// <summary>
		/// This runs when a child is removed from the set and clears the child's PreparationEntity
		/// back-reference.
		/// </summary>
		private void detach_MedicationKortdoseEntities(MedicationKortdoseEntity entity)
		{
			this.SendPropertyChanging();
			entity.PreparationEntity = null;
		}
		
		/// <summary>
		/// This is the same attach pattern for PreparationItemEntities: a child added to the set
		/// gets this preparation as its parent.
		/// </summary>
		private void attach_PreparationItemEntities(PreparationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.PreparationEntity = this;
		}
		
		/// <summary>
		/// Removing an item from PreparationItemEntities nulls that item's PreparationEntity.
		/// </summary>
		private void detach_PreparationItemEntities(PreparationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.PreparationEntity = null;
		}
		
		/// <summary>
		/// This is the attach callback for HelfoApplicationItemEntities; it sets the added item's
		/// back-reference to this preparation.
		/// </summary>
		private void attach_HelfoApplicationItemEntities(HelfoApplicationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.PreparationEntity = this;
		}
		
		/// <summary>
		/// This detach callback clears the removed item's PreparationEntity, completing the pairing
		/// with the attach callback above.
		/// </summary>
		private void detach_HelfoApplicationItemEntities(HelfoApplicationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.PreparationEntity = null;
		}
	}
}
#pragma warning restore 1591
