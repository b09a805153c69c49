/*
 * Maps one row of dbo.PreparationItems for LINQ to SQL change tracking. Column setters raise
 * PropertyChanging with a shared empty-name argument before the field changes and PropertyChanged
 * with the property name after, and skip both when the value is equal. Each item belongs to one
 * PreparationEntity through the non-nullable PreparationId key and may point at a
 * FreeTextMedicationEntity through a nullable key. The entity setters keep key, reference and the
 * other side's PreparationItemEntities in step, while the key setters throw once the reference is
 * loaded or assigned. Four unmapped boolean properties report which identifier fields are filled
 * in.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [Table(Name="dbo.PreparationItems")]
    public class PreparationItemEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The primary key field and property are lowercase id, and the change notification uses
		/// that exact name, so bindings and listeners must use id, not Id.
		/// </summary>
		private System.Guid _id;
		
		/// <summary>
		/// Non-nullable to match the NOT NULL column; with no preparation assigned it holds
		/// Guid.Empty.
		/// </summary>
		private System.Guid _PreparationId;
		
		/// <summary>
		/// Amount and Unit are free strings of up to 50 characters, not numbers, and nothing in
		/// this class parses or checks them.
		/// </summary>
		private string _Amount;
		
		private string _Unit;
		
		private string _LegemiddelMerkevareId;
		
		private string _LegemiddelVirkestoffId;
		
		private string _LegemiddelpakningVarenr;
		
		private System.Nullable<System.Guid> _FreetextMedicationId;
		
		private string _Name;
		
		private string _VirkestoffId;
		
		private System.Nullable<bool> _IsActiveIngredient;
		
		private System.Nullable<bool> _IsAd;
		
		private System.Nullable<bool> _IsQs;
		
		private string _ReseptGruppe;
		
		private string _Strength;

		private string _StrengtUnit;
		
		private EntityRef<FreeTextMedicationEntity> _FreeTextMedicationEntity;
		
		private EntityRef<PreparationEntity> _PreparationEntity;

        public PreparationItemEntity()
		{
			// Both references start unassigned, so PreparationId and FreetextMedicationId can be
			// written directly until an entity is set or loaded.
			this._FreeTextMedicationEntity = default(EntityRef<FreeTextMedicationEntity>);
			this._PreparationEntity = default(EntityRef<PreparationEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreparationId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid PreparationId
		{
			get
			{
				return this._PreparationId;
			}
			set
			{
				if ((this._PreparationId != value))
				{
					// Once the preparation has been loaded or assigned, the key can only change
					// through PreparationEntity, which rewrites this field itself; changing it
					// here would leave key and entity pointing at different rows.
					if (this._PreparationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PreparationId = value;
					this.SendPropertyChanged("PreparationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="NVarChar(50)")]
		public string Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				// String inequality compares content, so assigning an equal string raises no
				// events.
				if ((this._Amount != value))
				{
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegemiddelMerkevareId", DbType="NVarChar(50)")]
		public string LegemiddelMerkevareId
		{
			get
			{
				return this._LegemiddelMerkevareId;
			}
			set
			{
				if ((this._LegemiddelMerkevareId != value))
				{
					this.SendPropertyChanging();
					this._LegemiddelMerkevareId = value;
					this.SendPropertyChanged("LegemiddelMerkevareId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegemiddelVirkestoffId", DbType="NVarChar(50)")]
		public string LegemiddelVirkestoffId
		{
			get
			{
				return this._LegemiddelVirkestoffId;
			}
			set
			{
				if ((this._LegemiddelVirkestoffId != value))
				{
					this.SendPropertyChanging();
					this._LegemiddelVirkestoffId = value;
					this.SendPropertyChanged("LegemiddelVirkestoffId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegemiddelpakningVarenr", DbType="NVarChar(20)")]
		public string LegemiddelpakningVarenr
		{
			get
			{
				return this._LegemiddelpakningVarenr;
			}
			set
			{
				if ((this._LegemiddelpakningVarenr != value))
				{
					this.SendPropertyChanging();
					this._LegemiddelpakningVarenr = value;
					this.SendPropertyChanged("LegemiddelpakningVarenr");
				}
			}
		}
		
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
					// Same guard as PreparationId, protecting the free-text medication key.
					if (this._FreeTextMedicationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._FreetextMedicationId = value;
					this.SendPropertyChanged("FreetextMedicationId");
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
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VirkestoffId", DbType="VarChar(50)")]
		public string VirkestoffId
		{
			get
			{
				return this._VirkestoffId;
			}
			set
			{
				if ((this._VirkestoffId != value))
				{
					this.SendPropertyChanging();
					this._VirkestoffId = value;
					this.SendPropertyChanged("VirkestoffId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActiveIngredient", DbType="Bit")]
		public System.Nullable<bool> IsActiveIngredient
		{
			get
			{
				return this._IsActiveIngredient;
			}
			set
			{
				// Null, true and false are three distinct states; going from null to false counts
				// as a change and raises both events.
				if ((this._IsActiveIngredient != value))
				{
					this.SendPropertyChanging();
					this._IsActiveIngredient = value;
					this.SendPropertyChanged("IsActiveIngredient");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAd", DbType="Bit")]
		public System.Nullable<bool> IsAd
		{
			get
			{
				return this._IsAd;
			}
			set
			{
				if ((this._IsAd != value))
				{
					this.SendPropertyChanging();
					this._IsAd = value;
					this.SendPropertyChanged("IsAd");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsQs", DbType="Bit")]
		public System.Nullable<bool> IsQs
		{
			get
			{
				return this._IsQs;
			}
			set
			{
				if ((this._IsQs != value))
				{
					this.SendPropertyChanging();
					this._IsQs = value;
					this.SendPropertyChanged("IsQs");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most two characters; this setter does not check length, so only the
		/// database enforces that limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReseptGruppe", DbType="NVarChar(2)")]
		public string ReseptGruppe
		{
			get
			{
				return this._ReseptGruppe;
			}
			set
			{
				if ((this._ReseptGruppe != value))
				{
					this.SendPropertyChanging();
					this._ReseptGruppe = value;
					this.SendPropertyChanged("ReseptGruppe");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Strength", DbType="NVarChar(50)")]
		public string Strength
		{
			get
			{
				return this._Strength;
			}
			set
			{
				if ((this._Strength != value))
				{
					this.SendPropertyChanging();
					this._Strength = value;
					this.SendPropertyChanged("Strength");
				}
			}
		}

		/// <summary>
		/// The unit of Strength (PreparationConverter stores the ingredient's amount unit here and
		/// reads it back into the mixture's quantity).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StrengtUnit", DbType="NVarChar(50)")]
		public string StrengtUnit
		{
			get
			{
				return this._StrengtUnit;
			}
			set
			{
				if ((this._StrengtUnit != value))
				{
					this.SendPropertyChanging();
					this._StrengtUnit = value;
					this.SendPropertyChanged("StrengtUnit");
				}
			}
		}
		
		/// <summary>
		/// Unlike the address links on MultidosePharmacyEntity, this association declares no
		/// DeleteRule.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FreeTextMedicationEntity_PreparationItemEntity", Storage="_FreeTextMedicationEntity", ThisKey="FreetextMedicationId", OtherKey="Id", IsForeignKey=true)]
		public FreeTextMedicationEntity FreeTextMedicationEntity
		{
			get
			{
				return this._FreeTextMedicationEntity.Entity;
			}
			set
			{
				FreeTextMedicationEntity previousValue = this._FreeTextMedicationEntity.Entity;
				// The second test lets a first assignment through even when it equals the current
				// value, so the reference becomes marked as assigned and the key is written.
				if (((previousValue != value) 
							|| (this._FreeTextMedicationEntity.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that if Remove calls back into
						// this setter with null, the guard finds no change and the call does not
						// recurse; Add below runs only after the new value is stored.
						this._FreeTextMedicationEntity.Entity = null;
                        previousValue.PreparationItemEntities.Remove(this);
					}
					this._FreeTextMedicationEntity.Entity = value;
					if ((value != null))
					{
						value.PreparationItemEntities.Add(this);
						// The key field is written directly, bypassing the FreetextMedicationId
						// setter, whose guard would throw now that the reference is assigned.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PreparationEntity_PreparationItemEntity", Storage="_PreparationEntity", ThisKey="PreparationId", OtherKey="Id", IsForeignKey=true)]
		public PreparationEntity PreparationEntity
		{
			get
			{
				return this._PreparationEntity.Entity;
			}
			set
			{
				PreparationEntity previousValue = this._PreparationEntity.Entity;
				if (((previousValue != value) 
							|| (this._PreparationEntity.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PreparationEntity.Entity = null;
                        previousValue.PreparationItemEntities.Remove(this);
					}
					this._PreparationEntity.Entity = value;
					if ((value != null))
					{
						value.PreparationItemEntities.Add(this);
						this._PreparationId = value.Id;
					}
					else
					{
						// The key is non-nullable, so detaching the preparation sets PreparationId
						// to Guid.Empty rather than null; the item then refers to no existing
						// preparation.
						this._PreparationId = default(System.Guid);
					}
					this.SendPropertyChanged("PreparationEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before each field write, so a listener sees the object while it still holds its
		/// old values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
        /// Is a merkevare.
        /// </summary>
        public bool IsLegemiddelMerkevare
        {
            // Computed on each read and not mapped to a column; null, an empty string and "   "
            // all give false.
            get { return !string.IsNullOrWhiteSpace(LegemiddelMerkevareId); }
        }

        /// <summary>
        /// Is a pakning.
        /// </summary>
        public bool IsPakning
        {
            // Reads LegemiddelpakningVarenr the same way, so a whitespace-only item number counts
            // as no package.
            get { return !string.IsNullOrWhiteSpace(LegemiddelpakningVarenr); }
        }

        /// <summary>
        /// Is virkestoff.
        /// </summary>
        public bool IsLegemiddelVirkestoff
        {
            get { return !string.IsNullOrWhiteSpace(LegemiddelVirkestoffId); }
        }

        /// <summary>
        /// Is free text.
        /// </summary>
        public bool IsFreeTextMedicine
        {
            // Reads only the key, so it is true even when FreeTextMedicationEntity has not been
            // loaded; the four checks are independent, so an item with both a virkestoff id and a
            // free-text id returns true from both.
            get { return FreetextMedicationId.HasValue; }
        }
    }
}
