/*
 * Maps one row of dbo.MultidosePharmacies to an object that LINQ to SQL can track and save. Each
 * column property raises PropertyChanging before a real change and PropertyChanged after it, which
 * is how a change tracker listening on those events learns the row is dirty. The two address links
 * are each held twice, as a nullable key column and as an EntityRef. The entity setters keep the
 * key in step and update the other side's MultidosePharmacyEntities, while the key setters refuse
 * changes once the reference is loaded or assigned. Patients hang off the pharmacy through an
 * EntitySet whose attach and detach callbacks set each patient's back-reference.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [Table(Name="dbo.MultidosePharmacies")]
	public class MultidosePharmacyEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging, so
		/// listeners learn only that something on this object is about to change, not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _Name;
		
		private string _Konsesjonsnummer;
		
		private System.Nullable<System.DateTime> _ActiveUntil;
		
		private System.Nullable<System.Guid> _TelecomAddressId;
		
		private System.Nullable<System.Guid> _PhysicalAddressId;
		
		private EntitySet<PatientEntity> _PatientEntities;
		
		private EntityRef<TelecomAddressEntity> _TelecomAddressEntity;
		
		private EntityRef<PhysicalAddressEntity> _PhysicalAddressEntity;

        public MultidosePharmacyEntity()
		{
			// The callbacks run when a patient is added to or removed from PatientEntities, so the
			// patient's own MultidosePharmacyEntity reference follows the collection.
			this._PatientEntities = new EntitySet<PatientEntity>(new Action<PatientEntity>(this.attach_PatientEntities), new Action<PatientEntity>(this.detach_PatientEntities));
			// A default EntityRef has no loaded or assigned value, which leaves the key setters
			// writable until an address entity is set or loaded.
			this._TelecomAddressEntity = default(EntityRef<TelecomAddressEntity>);
			this._PhysicalAddressEntity = default(EntityRef<PhysicalAddressEntity>);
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
				// Equal values raise no events, so writing back the same Guid does not mark the
				// row as changed.
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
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
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Konsesjonsnummer", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Konsesjonsnummer
		{
			get
			{
				return this._Konsesjonsnummer;
			}
			set
			{
				if ((this._Konsesjonsnummer != value))
				{
					this.SendPropertyChanging();
					this._Konsesjonsnummer = value;
					this.SendPropertyChanged("Konsesjonsnummer");
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveUntil", DbType="DateTime")]
		public System.Nullable<System.DateTime> ActiveUntil
		{
			get
			{
				return this._ActiveUntil;
			}
			set
			{
				// The comparison is lifted over the nullable: null to null is no change, while
				// null to a date, or a date to null, is a change and raises both events.
				if ((this._ActiveUntil != value))
				{
					this.SendPropertyChanging();
					this._ActiveUntil = value;
					this.SendPropertyChanged("ActiveUntil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelecomAddressId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> TelecomAddressId
		{
			get
			{
				return this._TelecomAddressId;
			}
			set
			{
				if ((this._TelecomAddressId != value))
				{
					// Once the address entity has been loaded or assigned, the key can only change
					// through TelecomAddressEntity, which rewrites this field itself; changing it
					// here would leave key and entity pointing at different rows.
					if (this._TelecomAddressEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TelecomAddressId = value;
					this.SendPropertyChanged("TelecomAddressId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhysicalAddressId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> PhysicalAddressId
		{
			get
			{
				return this._PhysicalAddressId;
			}
			set
			{
				if ((this._PhysicalAddressId != value))
				{
					if (this._PhysicalAddressEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PhysicalAddressId = value;
					this.SendPropertyChanged("PhysicalAddressId");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultidosePharmacyEntity_PatientEntity", Storage="_PatientEntities", ThisKey="Id", OtherKey="MultidosePharmacyId")]
		public EntitySet<PatientEntity> PatientEntities
		{
			get
			{
				return this._PatientEntities;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object, so
				// the attach and detach callbacks wired in the constructor keep firing for the new
				// patients.
				this._PatientEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TelecomAddressEntity_MultidosePharmacyEntity", Storage="_TelecomAddressEntity", ThisKey="TelecomAddressId", OtherKey="Id", IsForeignKey=true, DeleteRule="CASCADE")]
		public TelecomAddressEntity TelecomAddressEntity
		{
			get
			{
				return this._TelecomAddressEntity.Entity;
			}
			set
			{
				TelecomAddressEntity previousValue = this._TelecomAddressEntity.Entity;
				// The second test lets a first assignment through even when the value equals the
				// current one, for example null on a fresh object, so the reference becomes marked
				// as assigned and the key is written.
				if (((previousValue != value) 
							|| (this._TelecomAddressEntity.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that if Remove calls back into
						// this setter with null, the guard finds no change and the call does not
						// recurse; for the same reason Add below runs only after the new value is
						// stored.
						this._TelecomAddressEntity.Entity = null;
                        previousValue.MultidosePharmacyEntities.Remove(this);
					}
					this._TelecomAddressEntity.Entity = value;
					if ((value != null))
					{
						value.MultidosePharmacyEntities.Add(this);
						// The key field is written directly, bypassing the TelecomAddressId
						// setter, whose guard would throw now that the reference is assigned.
						this._TelecomAddressId = value.Id;
					}
					else
					{
						this._TelecomAddressId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("TelecomAddressEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhysicalAddressEntity_MultidosePharmacyEntity", Storage="_PhysicalAddressEntity", ThisKey="PhysicalAddressId", OtherKey="Id", IsForeignKey=true, DeleteRule="CASCADE")]
		public PhysicalAddressEntity PhysicalAddressEntity
		{
			get
			{
				return this._PhysicalAddressEntity.Entity;
			}
			set
			{
				// Same steps as TelecomAddressEntity, applied to the physical address link and its
				// PhysicalAddressId key.
				PhysicalAddressEntity previousValue = this._PhysicalAddressEntity.Entity;
				if (((previousValue != value) 
							|| (this._PhysicalAddressEntity.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PhysicalAddressEntity.Entity = null;
                        previousValue.MultidosePharmacyEntities.Remove(this);
					}
					this._PhysicalAddressEntity.Entity = value;
					if ((value != null))
					{
						value.MultidosePharmacyEntities.Add(this);
						this._PhysicalAddressId = value.Id;
					}
					else
					{
						this._PhysicalAddressId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("PhysicalAddressEntity");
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
		
		private void attach_PatientEntities(PatientEntity entity)
		{
			// Raised on the pharmacy before the patient's back-reference moves, so the pharmacy is
			// also reported as changing.
			this.SendPropertyChanging();
			entity.MultidosePharmacyEntity = this;
		}
		
		private void detach_PatientEntities(PatientEntity entity)
		{
			this.SendPropertyChanging();
			// Setting the back-reference to null is what separates the patient from this pharmacy
			// when it leaves the set.
			entity.MultidosePharmacyEntity = null;
		}
	}
}
