/*
 * Maps one row of dbo.PatientEEAInfo, a one-to-one extension of a patient whose only key is
 * PatientId. Every other column is nullable. The strings are sized at 32 or 100 characters by
 * their DbType, and the other columns are a nullable bit and two nullable dates. Each setter
 * compares the old and new values and raises PropertyChanging and PropertyChanged only on a real
 * change. The PatientEntity setter keeps the patient's single PatientEEAInfoEntity back reference
 * pointing at this object and copies the patient's Id into the key. It also blocks direct key
 * edits once a patient is attached.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PatientEEAInfo")]
	public class PatientEEAInfoEntity : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// Allocated once and shared by every instance. The empty name signals a pending change
		/// without naming the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _PatientId;
		
		private System.Nullable<bool> _ArbeidstakerNorge;
		
		private string _Konvensjonsland;
		
		private string _EOSDok;
		
		private string _EEACardId;
		
		private string _EEAId;
		
		private string _EEAtrygdekontorNavn;
		
		private string _EEAtrygdekontorNr;
		
		private System.Nullable<System.DateTime> _EEAgyldighetFra;
		
		private System.Nullable<System.DateTime> _EEAgyldighet;
		
		/// <summary>
		/// Holds the owning patient, either loaded or assigned. Its HasLoadedOrAssignedValue flag
		/// drives the PatientId guard below.
		/// </summary>
		private EntityRef<PatientEntity> _PatientEntity;
		
		public PatientEEAInfoEntity() {
			this._PatientEntity = default(EntityRef<PatientEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid PatientId {
			get {
				return this._PatientId;
			}
			set {
				if ((this._PatientId != value)) {
					// Throws rather than let the key drift away from the attached patient's Id; to
					// change the key, reassign PatientEntity.
					if (this._PatientEntity.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PatientId = value;
					this.SendPropertyChanged("PatientId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArbeidstakerNorge", DbType="Bit")]
		public System.Nullable<bool> ArbeidstakerNorge {
			get {
				return this._ArbeidstakerNorge;
			}
			set {
				// Lifted comparison: null against false counts as a change and raises both events,
				// while two nulls compare equal and raise nothing.
				if ((this._ArbeidstakerNorge != value)) {
					this.SendPropertyChanging();
					this._ArbeidstakerNorge = value;
					this.SendPropertyChanged("ArbeidstakerNorge");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Konvensjonsland", DbType="NVarChar(32)")]
		public string Konvensjonsland {
			get {
				return this._Konvensjonsland;
			}
			set {
				// String inequality compares contents, so assigning an equal but separate string
				// instance raises no events.
				if ((this._Konvensjonsland != value)) {
					this.SendPropertyChanging();
					this._Konvensjonsland = value;
					this.SendPropertyChanged("Konvensjonsland");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EOSDok", DbType="NVarChar(32)")]
		public string EOSDok {
			get {
				return this._EOSDok;
			}
			set {
				if ((this._EOSDok != value)) {
					this.SendPropertyChanging();
					this._EOSDok = value;
					this.SendPropertyChanged("EOSDok");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EEACardId", DbType="NVarChar(100)")]
		public string EEACardId {
			get {
				return this._EEACardId;
			}
			set {
				if ((this._EEACardId != value)) {
					this.SendPropertyChanging();
					this._EEACardId = value;
					this.SendPropertyChanged("EEACardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EEAId", DbType="NVarChar(100)")]
		public string EEAId {
			get {
				return this._EEAId;
			}
			set {
				if ((this._EEAId != value)) {
					this.SendPropertyChanging();
					this._EEAId = value;
					this.SendPropertyChanged("EEAId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EEAtrygdekontorNavn", DbType="NVarChar(100)")]
		public string EEAtrygdekontorNavn {
			get {
				return this._EEAtrygdekontorNavn;
			}
			set {
				if ((this._EEAtrygdekontorNavn != value)) {
					this.SendPropertyChanging();
					this._EEAtrygdekontorNavn = value;
					this.SendPropertyChanged("EEAtrygdekontorNavn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EEAtrygdekontorNr", DbType="NVarChar(100)")]
		public string EEAtrygdekontorNr {
			get {
				return this._EEAtrygdekontorNr;
			}
			set {
				if ((this._EEAtrygdekontorNr != value)) {
					this.SendPropertyChanging();
					this._EEAtrygdekontorNr = value;
					this.SendPropertyChanged("EEAtrygdekontorNr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EEAgyldighetFra", DbType="DateTime")]
		public System.Nullable<System.DateTime> EEAgyldighetFra {
			get {
				return this._EEAgyldighetFra;
			}
			set {
				// Two DateTime values compare equal when their Ticks match, whatever their Kind;
				// two nulls are also equal, so neither case raises events.
				if ((this._EEAgyldighetFra != value)) {
					this.SendPropertyChanging();
					this._EEAgyldighetFra = value;
					this.SendPropertyChanged("EEAgyldighetFra");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EEAgyldighet", DbType="DateTime")]
		public System.Nullable<System.DateTime> EEAgyldighet {
			get {
				return this._EEAgyldighet;
			}
			set {
				if ((this._EEAgyldighet != value)) {
					this.SendPropertyChanging();
					this._EEAgyldighet = value;
					this.SendPropertyChanged("EEAgyldighet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_PatientEEAInfoEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity {
			get {
				return this._PatientEntity.Entity;
			}
			set {
				PatientEntity previousValue = this._PatientEntity.Entity;
				// The HasLoadedOrAssignedValue test lets a first assignment of null on a new
				// object still run and mark the reference as assigned.
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before the old patient's back reference is
						// nulled, so any call back into this setter sees no previous patient and
						// stops there.
						this._PatientEntity.Entity = null;
						previousValue.PatientEEAInfoEntity = null;
					}
					this._PatientEntity.Entity = value;
					if ((value != null)) {
						// The relation is one-to-one, so the patient holds a single reference
						// rather than a collection, unlike the address link, which uses Add.
						value.PatientEEAInfoEntity = this;
						// Sets the field directly because the PatientId setter would throw now
						// that a patient is assigned.
						this._PatientId = value.Id;
					}
					else {
						// Detaching the patient resets the key to Guid.Empty.
						this._PatientId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			// The changing event fires before the field is written, so handlers can still read the
			// old value.
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			// A new args object is built on each call because it carries the specific property
			// name.
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
