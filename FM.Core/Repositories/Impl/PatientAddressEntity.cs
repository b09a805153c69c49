/*
 * Maps one row of the dbo.PatientAddresses link table for LINQ to SQL, pairing a patient with a
 * physical address through a composite primary key made of both ids. Scalar setters raise
 * PropertyChanging before and PropertyChanged after each actual change, so a change tracker can
 * notice edits. The two association setters keep both sides in step. Each one detaches this row
 * from the old parent's PatientAddressEntities collection, attaches it to the new parent's, and
 * copies the parent's Id into the matching key field. After a parent reference has been loaded or
 * assigned, the corresponding id property can no longer be changed directly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PatientAddresses")]
	public class PatientAddressEntity : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// Shared across all instances and allocated once. Its empty property name announces that
		/// something is about to change without saying which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _PatientId;
		
		private System.Guid _PhysicalAddressId;
		
		private bool _OriginatesFromEpj;
		
		/// <summary>
		/// Holds the parent address, either loaded by the data context or assigned in code. The
		/// default value means nothing has been loaded or assigned yet.
		/// </summary>
		private EntityRef<PhysicalAddressEntity> _PhysicalAddressEntity;
		
		private EntityRef<PatientEntity> _PatientEntity;
		
		public PatientAddressEntity() {
			this._PhysicalAddressEntity = default(EntityRef<PhysicalAddressEntity>);
			this._PatientEntity = default(EntityRef<PatientEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid PatientId {
			get {
				return this._PatientId;
			}
			set {
				if ((this._PatientId != value)) {
					// Once a patient object is attached, changing the raw key would leave the id
					// and the reference disagreeing, so this throws. Change the patient through
					// the PatientEntity property instead.
					if (this._PatientEntity.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PatientId = value;
					this.SendPropertyChanged("PatientId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhysicalAddressId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid PhysicalAddressId {
			get {
				return this._PhysicalAddressId;
			}
			set {
				if ((this._PhysicalAddressId != value)) {
					if (this._PhysicalAddressEntity.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PhysicalAddressId = value;
					this.SendPropertyChanged("PhysicalAddressId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginatesFromEpj", DbType="Bit NOT NULL")]
		public bool OriginatesFromEpj {
			get {
				return this._OriginatesFromEpj;
			}
			set {
				if ((this._OriginatesFromEpj != value)) {
					this.SendPropertyChanging();
					this._OriginatesFromEpj = value;
					this.SendPropertyChanged("OriginatesFromEpj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhysicalAddressEntity_PatientAddressEntity", Storage="_PhysicalAddressEntity", ThisKey="PhysicalAddressId", OtherKey="Id", IsForeignKey=true)]
		public PhysicalAddressEntity PhysicalAddressEntity {
			get {
				return this._PhysicalAddressEntity.Entity;
			}
			set {
				PhysicalAddressEntity previousValue = this._PhysicalAddressEntity.Entity;
				// The second condition lets the first assignment go through even when the value
				// equals the current Entity, for example null on a fresh object, so that the
				// reference gets marked as assigned.
				if (((previousValue != value) 
							|| (this._PhysicalAddressEntity.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before Remove, so any re-entry into this setter
						// through the collection finds no previous value.
						this._PhysicalAddressEntity.Entity = null;
						previousValue.PatientAddressEntities.Remove(this);
					}
					this._PhysicalAddressEntity.Entity = value;
					if ((value != null)) {
						value.PatientAddressEntities.Add(this);
						// Writes the field directly because the PhysicalAddressId setter would
						// throw now that the reference is assigned.
						this._PhysicalAddressId = value.Id;
					}
					else {
						// Detaching the address resets the key to Guid.Empty.
						this._PhysicalAddressId = default(System.Guid);
					}
					this.SendPropertyChanged("PhysicalAddressEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_PatientAddressEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity {
			get {
				return this._PatientEntity.Entity;
			}
			set {
				PatientEntity previousValue = this._PatientEntity.Entity;
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._PatientEntity.Entity = null;
						previousValue.PatientAddressEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null)) {
						value.PatientAddressEntities.Add(this);
						this._PatientId = value.Id;
					}
					else {
						this._PatientId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			// Events are raised only when there are subscribers; with no handlers attached, a
			// setter simply stores the value.
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
