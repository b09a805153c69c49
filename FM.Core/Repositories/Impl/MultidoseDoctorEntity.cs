/*
 * Maps one row of the dbo.MultidoseDoctors table to a LINQ to SQL entity that raises change
 * notifications, so a DataContext can track edits. Each column setter compares the new value with
 * the stored one and, only when they differ, raises PropertyChanging before writing the field and
 * PropertyChanged after. Two EntitySet collections hold patients linked through MultidoseDoctorId
 * and through PreviousMultidoseDoctorId, and their attach and detach callbacks set the matching
 * back-reference on each patient. An EntityRef holds the telecom address, whose setter keeps
 * TelecomAddressId and the address's MultidoseDoctorEntities collection in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MultidoseDoctors")]
	public class MultidoseDoctorEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging notification; the empty property name tells listeners
		/// only that some property of this object is about to change, so one instance serves all
		/// setters.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _Hpr;
		
		private string _HerId;
		
		private string _Name;
		
		private string _OrganizationName;
		
		private System.Nullable<System.DateTime> _ActiveUntil;
		
		private System.Nullable<System.Guid> _TelecomAddressId;
		
		private System.Nullable<System.DateTime> _ActiveFrom;
		
		private System.Nullable<System.DateTime> _LastM921Time;
		
		private EntitySet<PatientEntity> _Patients;

        private EntitySet<PatientEntity> _PatientEntities;

        private EntityRef<TelecomAddressEntity> _TelecomAddressEntity;

        #region Konstruktorer (1) 

        public MultidoseDoctorEntity()
		{
			// These callbacks run when a patient is added to or removed from the set, which is how
			// adding a patient to Patients also points that patient's MultidoseDoctorEntity back
			// at this doctor.
			this._Patients = new EntitySet<PatientEntity>(new Action<PatientEntity>(this.attach_Patients), new Action<PatientEntity>(this.detach_Patients));
			this._PatientEntities = new EntitySet<PatientEntity>(new Action<PatientEntity>(this.attach_PatientEntities), new Action<PatientEntity>(this.detach_PatientEntities));
			// A default EntityRef has no loaded or assigned value, which lets the TelecomAddressId
			// setter accept a raw key until an address object is set or loaded.
			this._TelecomAddressEntity = default(EntityRef<TelecomAddressEntity>);
        }

        #endregion Konstruktorer 

        #region Egenskaber (12)

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Skipping equal values means assigning an unchanged value raises no events.
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, but the setter itself still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hpr", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string Hpr
		{
			get
			{
				return this._Hpr;
			}
			set
			{
				if ((this._Hpr != value))
				{
					this.SendPropertyChanging();
					this._Hpr = value;
					this.SendPropertyChanged("Hpr");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HerId", DbType="NVarChar(50)")]
		public string HerId
		{
			get
			{
				return this._HerId;
			}
			set
			{
				if ((this._HerId != value))
				{
					this.SendPropertyChanging();
					this._HerId = value;
					this.SendPropertyChanged("HerId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganizationName", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string OrganizationName
		{
			get
			{
				return this._OrganizationName;
			}
			set
			{
				if ((this._OrganizationName != value))
				{
					this.SendPropertyChanging();
					this._OrganizationName = value;
					this.SendPropertyChanged("OrganizationName");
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
					// Once the address object has been loaded or assigned, the key may only change
					// through TelecomAddressEntity. Writing the raw id here would leave the key
					// and the reference disagreeing, so the setter throws instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveFrom", DbType="DateTime")]
		public System.Nullable<System.DateTime> ActiveFrom
		{
			get
			{
				return this._ActiveFrom;
			}
			set
			{
				if ((this._ActiveFrom != value))
				{
					this.SendPropertyChanging();
					this._ActiveFrom = value;
					this.SendPropertyChanged("ActiveFrom");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastM921Time", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastM921Time
		{
			get
			{
				return this._LastM921Time;
			}
			set
			{
				if ((this._LastM921Time != value))
				{
					this.SendPropertyChanging();
					this._LastM921Time = value;
					this.SendPropertyChanged("LastM921Time");
				}
			}
		}

        /// <summary>
        /// Patients whose MultidoseDoctorId equals this Id. Assign replaces the set's contents,
        /// running the detach and attach callbacks for the patients removed and added.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultidoseDoctorEntity_PatientEntity", Storage="_Patients", ThisKey="Id", OtherKey="MultidoseDoctorId")]
        public EntitySet<PatientEntity> Patients
		{
			get
			{
				return this._Patients;
			}
			set
			{
				this._Patients.Assign(value);
			}
		}

        /// <summary>
        /// A second link to the same patient table, this time for patients whose
        /// PreviousMultidoseDoctorId equals this Id.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultidoseDoctorEntity_PatientEntity1", Storage="_PatientEntities", ThisKey="Id", OtherKey="PreviousMultidoseDoctorId")]
        public EntitySet<PatientEntity> PatientEntities
		{
			get
			{
				return this._PatientEntities;
			}
			set
			{
				this._PatientEntities.Assign(value);
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="TelecomAddressEntity_MultidoseDoctorEntity", Storage="_TelecomAddressEntity", ThisKey="TelecomAddressId", OtherKey="Id", IsForeignKey=true, DeleteRule="CASCADE")]
        public TelecomAddressEntity TelecomAddressEntity
		{
			get
			{
				return this._TelecomAddressEntity.Entity;
			}
			set
			{
				TelecomAddressEntity previousValue = this._TelecomAddressEntity.Entity;
				// The second test lets the first assignment through even when both values are
				// null, so an unloaded reference becomes loaded.
				if (((previousValue != value) 
							|| (this._TelecomAddressEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is emptied first, so if removal from the old address's
					// collection calls back into this setter, the setter finds the reference
					// already cleared.
					if ((previousValue != null))
					{
						this._TelecomAddressEntity.Entity = null;
						previousValue.MultidoseDoctorEntities.Remove(this);
					}
					this._TelecomAddressEntity.Entity = value;
					if ((value != null))
					{
						value.MultidoseDoctorEntities.Add(this);
						// The key is copied from the new address so that TelecomAddressId and the
						// reference agree. Writing the field rather than the property avoids the
						// throw in the TelecomAddressId setter, since the reference now holds a
						// value.
						this._TelecomAddressId = value.Id;
					}
					else
					{
						// Assigning null clears the key too, leaving the doctor with no address.
						this._TelecomAddressId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("TelecomAddressEntity");
				}
			}
		}

        #endregion Egenskaber 
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        #region Metoder (6)

        /// <summary>
        /// Called before each field write, so a listener sees the change before the old value is
        /// replaced.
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
				// A new args object is made on each call because each one names the property that
				// changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a patient enters Patients. Setting the patient's MultidoseDoctorEntity keeps
		/// the other side of the link in step.
		/// </summary>
		private void attach_Patients(PatientEntity entity)
		{
			this.SendPropertyChanging();
			entity.MultidoseDoctorEntity = this;
		}
		
		/// <summary>
		/// Runs when a patient leaves Patients and clears that patient's MultidoseDoctorEntity.
		/// </summary>
		private void detach_Patients(PatientEntity entity)
		{
			this.SendPropertyChanging();
			entity.MultidoseDoctorEntity = null;
		}
		
		/// <summary>
		/// Works like attach_Patients, but for the PreviousMultidoseDoctorEntity link.
		/// </summary>
		private void attach_PatientEntities(PatientEntity entity)
		{
			this.SendPropertyChanging();
			entity.PreviousMultidoseDoctorEntity = this;
		}
		
		/// <summary>
		/// Clears the patient's PreviousMultidoseDoctorEntity when it leaves PatientEntities.
		/// </summary>
		private void detach_PatientEntities(PatientEntity entity)
		{
			this.SendPropertyChanging();
			entity.PreviousMultidoseDoctorEntity = null;
        }

        #endregion Metoder 
    }
}
