/*
 * Maps rows of dbo.HelfoApplicationItems to a LINQ to SQL entity that announces its edits through
 * INotifyPropertyChanging and INotifyPropertyChanged, so a DataContext can track them by event.
 * Scalar setters ignore equal values. Otherwise they run the Changing hook, raise
 * PropertyChanging, store the value, raise PropertyChanged and run the Changed hook. Three
 * foreign-key IDs are paired with EntityRef references. Once a reference is loaded or assigned,
 * its ID setter refuses changes, while the reference setter moves this item between parents'
 * HelfoApplicationItemEntities sets and copies the parent's Id into the key field. Replies hang
 * off the item through an EntitySet whose callbacks set or clear each reply's back-reference.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.HelfoApplicationItems")]
	public partial class HelfoApplicationItemEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event.
		/// Handlers learn that something is about to change but not which property, and no
		/// arguments are allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _HelfoApplicationId;
		
		private string _ProductGroupId;
		
		private string _BrandNameId;
		
		private System.Nullable<System.Guid> _FreeTextMedicationId;
		
		private System.Nullable<System.Guid> _PreparationId;
		
		private System.Nullable<System.Guid> _SvarId;
		
		/// <summary>
		/// Child replies, matched by this item's Id against their ApplicationItemId.
		/// </summary>
		private EntitySet<HelfoApplicationReplyEntity> _HelfoApplicationReplyEntities;
		
		/// <summary>
		/// Parent objects for the matching ID fields. Until one is loaded or assigned,
		/// HasLoadedOrAssignedValue is false and the matching ID setter stays usable.
		/// </summary>
		private EntityRef<FreeTextMedicationEntity> _FreeTextMedicationEntity;
		
		private EntityRef<HelfoApplicationEntity> _HelfoApplicationEntity;
		
		private EntityRef<PreparationEntity> _PreparationEntity;

	    #region Extensibility Method Definitions
	    partial void OnCreated();
	    partial void OnIdChanging(System.Guid value);
	    partial void OnIdChanged();
	    partial void OnHelfoApplicationIdChanging(System.Guid value);
	    partial void OnHelfoApplicationIdChanged();
	    partial void OnProductGroupIdChanging(string value);
	    partial void OnProductGroupIdChanged();
	    partial void OnBrandNameIdChanging(string value);
	    partial void OnBrandNameIdChanged();
	    partial void OnFreeTextMedicationIdChanging(System.Nullable<System.Guid> value);
	    partial void OnFreeTextMedicationIdChanged();
	    partial void OnPreparationIdChanging(System.Nullable<System.Guid> value);
	    partial void OnPreparationIdChanged();
	    partial void OnSvarIdChanging(System.Nullable<System.Guid> value);
	    partial void OnSvarIdChanged();
	    #endregion

		/// <summary>
		/// The reply set gets this item's attach and detach callbacks, so adding or removing a
		/// reply updates its back-reference. The EntityRefs start empty and unloaded.
		/// </summary>
		public HelfoApplicationItemEntity()
		{
			this._HelfoApplicationReplyEntities = new EntitySet<HelfoApplicationReplyEntity>(new Action<HelfoApplicationReplyEntity>(this.attach_HelfoApplicationReplyEntities), new Action<HelfoApplicationReplyEntity>(this.detach_HelfoApplicationReplyEntities));
			this._FreeTextMedicationEntity = default(EntityRef<FreeTextMedicationEntity>);
			this._HelfoApplicationEntity = default(EntityRef<HelfoApplicationEntity>);
			this._PreparationEntity = default(EntityRef<PreparationEntity>);
			OnCreated();
		}
		
		/// <summary>
		/// Primary key and ThisKey of the reply association, so replies are matched against this
		/// value.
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
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HelfoApplicationId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid HelfoApplicationId
		{
			get
			{
				return this._HelfoApplicationId;
			}
			set
			{
				if ((this._HelfoApplicationId != value))
				{
					// Once the parent object is loaded or set, this throws
					// ForeignKeyReferenceAlreadyHasValueException. This keeps the Guid and the
					// object from naming different parents. Change the parent through
					// HelfoApplicationEntity instead.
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
		/// ProductGroupId and BrandNameId are plain NVarChar(100) columns with no association in
		/// this class, so their setters have no reference guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductGroupId", DbType="NVarChar(100)")]
		public string ProductGroupId
		{
			get
			{
				return this._ProductGroupId;
			}
			set
			{
				if ((this._ProductGroupId != value))
				{
					this.OnProductGroupIdChanging(value);
					this.SendPropertyChanging();
					this._ProductGroupId = value;
					this.SendPropertyChanged("ProductGroupId");
					this.OnProductGroupIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrandNameId", DbType="NVarChar(100)")]
		public string BrandNameId
		{
			get
			{
				return this._BrandNameId;
			}
			set
			{
				if ((this._BrandNameId != value))
				{
					this.OnBrandNameIdChanging(value);
					this.SendPropertyChanging();
					this._BrandNameId = value;
					this.SendPropertyChanged("BrandNameId");
					this.OnBrandNameIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreeTextMedicationId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> FreeTextMedicationId
		{
			get
			{
				return this._FreeTextMedicationId;
			}
			set
			{
				if ((this._FreeTextMedicationId != value))
				{
					if (this._FreeTextMedicationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFreeTextMedicationIdChanging(value);
					this.SendPropertyChanging();
					this._FreeTextMedicationId = value;
					this.SendPropertyChanged("FreeTextMedicationId");
					this.OnFreeTextMedicationIdChanged();
				}
			}
		}
		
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
					if (this._PreparationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPreparationIdChanging(value);
					this.SendPropertyChanging();
					this._PreparationId = value;
					this.SendPropertyChanged("PreparationId");
					this.OnPreparationIdChanged();
				}
			}
		}
		
		/// <summary>
		/// SvarId has no matching EntityRef here, so unlike the other two nullable IDs it can be
		/// changed at any time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SvarId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> SvarId
		{
			get
			{
				return this._SvarId;
			}
			set
			{
				if ((this._SvarId != value))
				{
					this.OnSvarIdChanging(value);
					this.SendPropertyChanging();
					this._SvarId = value;
					this.SendPropertyChanged("SvarId");
					this.OnSvarIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Assign replaces the contents of the existing set rather than the set object, so the
		/// callbacks wired in the constructor stay in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelfoApplicationItemEntity_HelfoApplicationReplyEntity", Storage="_HelfoApplicationReplyEntities", ThisKey="Id", OtherKey="ApplicationItemId")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FreeTextMedicationEntity_HelfoApplicationItemEntity", Storage="_FreeTextMedicationEntity", ThisKey="FreeTextMedicationId", OtherKey="Id", IsForeignKey=true)]
		public FreeTextMedicationEntity FreeTextMedicationEntity
		{
			get
			{
				return this._FreeTextMedicationEntity.Entity;
			}
			set
			{
				// Enters when the target differs or nothing was loaded yet. For example, assigning
				// null to an unloaded reference still marks it as assigned and clears
				// FreeTextMedicationId.
				FreeTextMedicationEntity previousValue = this._FreeTextMedicationEntity.Entity;
				if (((previousValue != value) 
							|| (this._FreeTextMedicationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If the old parent's set calls
						// back into this setter with null, that call finds previous equal to value
						// on an assigned reference and returns at once.
						this._FreeTextMedicationEntity.Entity = null;
						previousValue.HelfoApplicationItemEntities.Remove(this);
					}
					this._FreeTextMedicationEntity.Entity = value;
					if ((value != null))
					{
						value.HelfoApplicationItemEntities.Add(this);
						// The field is written directly, bypassing the FreeTextMedicationId
						// setter, which would throw now that the reference holds a value. As a
						// result, PropertyChanged names only FreeTextMedicationEntity, never the
						// ID.
						this._FreeTextMedicationId = value.Id;
					}
					else
					{
						this._FreeTextMedicationId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("FreeTextMedicationEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelfoApplicationEntity_HelfoApplicationItemEntity", Storage="_HelfoApplicationEntity", ThisKey="HelfoApplicationId", OtherKey="Id", IsForeignKey=true)]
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
						previousValue.HelfoApplicationItemEntities.Remove(this);
					}
					this._HelfoApplicationEntity.Entity = value;
					if ((value != null))
					{
						value.HelfoApplicationItemEntities.Add(this);
						this._HelfoApplicationId = value.Id;
					}
					else
					{
						// HelfoApplicationId is a non-nullable Guid, so clearing the parent leaves
						// default(Guid) in the field instead of null.
						this._HelfoApplicationId = default(System.Guid);
					}
					this.SendPropertyChanged("HelfoApplicationEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PreparationEntity_HelfoApplicationItemEntity", Storage="_PreparationEntity", ThisKey="PreparationId", OtherKey="Id", IsForeignKey=true)]
		public PreparationEntity PreparationEntity
		{
			get
			{
				return this._PreparationEntity.Entity;
			}
			set
			{
				// Same steps as FreeTextMedicationEntity: leave the old preparation's item set,
				// join the new one and copy its Id into the PreparationId field.
				PreparationEntity previousValue = this._PreparationEntity.Entity;
				if (((previousValue != value) 
							|| (this._PreparationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PreparationEntity.Entity = null;
						previousValue.HelfoApplicationItemEntities.Remove(this);
					}
					this._PreparationEntity.Entity = value;
					if ((value != null))
					{
						value.HelfoApplicationItemEntities.Add(this);
						this._PreparationId = value.Id;
					}
					else
					{
						this._PreparationId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("PreparationEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every change, always with the shared empty-name arguments. It is protected
		/// virtual so a subclass can alter how the notice goes out.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New arguments are created on each call because each one names the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The reply set calls this when a reply is added. It raises this item's PropertyChanging
		/// first, then points the reply's HelfoApplicationItemEntity at this item.
		/// </summary>
		private void attach_HelfoApplicationReplyEntities(HelfoApplicationReplyEntity entity)
		{
			this.SendPropertyChanging();
			entity.HelfoApplicationItemEntity = this;
		}
		
		/// <summary>
		/// Counterpart for removal: the reply's reference to this item is set to null.
		/// </summary>
		private void detach_HelfoApplicationReplyEntities(HelfoApplicationReplyEntity entity)
		{
			this.SendPropertyChanging();
			entity.HelfoApplicationItemEntity = null;
		}
	}
}
