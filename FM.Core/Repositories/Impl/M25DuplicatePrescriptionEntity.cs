/*
 * Maps rows of a database table to objects through LINQ to SQL attributes, tying each row to one
 * patient through PatientId. Each property setter acts only when the new value differs, raising
 * PropertyChanging before storing and PropertyChanged after. The PatientEntity association and the
 * PatientId key are kept in step: assigning a patient updates the key and both sides' collections,
 * and once a patient reference is loaded or assigned, PatientId can no longer be set directly.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    /// <summary>
    /// Duplicate prescription (M25) belonging to a patient, stored in the database.
    /// </summary>
    [Table(Name = "dbo.M25DuplicatePrescriptions")]
    public class M25DuplicatePrescriptionEntity : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused for every changing
        /// notification, so listeners are not told which property is about to change.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        private System.Guid _Id;

        private System.Guid _PatientId;

        private string _EnkeltoppforingLIB;

        private EntityRef<PatientEntity> _PatientEntity;

        #region Konstruktører

        public M25DuplicatePrescriptionEntity()
        {
            // A default EntityRef has no loaded or assigned value, so PatientId stays directly
            // settable until a patient is loaded or assigned.
            _PatientEntity = default(EntityRef<PatientEntity>);
        }

        #endregion

        #region Kolonner i tabellen og hvordan de skal bindes

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Skipping equal values means listeners see no notifications for a no-op
                // assignment.
                if (_Id != value)
                {
                    this.SendPropertyChanging();
                    _Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage = "_PatientId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid PatientId
        {
            get
            {
                return _PatientId;
            }
            set
            {
                if (_PatientId != value)
                {
                    // With a patient already loaded or assigned, changing only the key would
                    // disagree with the reference, so it throws
                    // ForeignKeyReferenceAlreadyHasValueException; change the patient through
                    // PatientEntity instead.
                    if (_PatientEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    _PatientId = value;
                    this.SendPropertyChanged("PatientId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EnkeltoppforingLIB", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string EnkeltoppforingLIB
        {
            get
            {
                return this._EnkeltoppforingLIB;
            }
            set
            {
                if ((this._EnkeltoppforingLIB != value))
                {
                    this.SendPropertyChanging();
                    this._EnkeltoppforingLIB = value;
                    this.SendPropertyChanged("EnkeltoppforingLIB");
                }
            }
        }

        #endregion

        #region Foreign Keys

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "PatientEntity_M25DuplicatePrescriptionEntity", Storage = "_PatientEntity", ThisKey = "PatientId", OtherKey = "Id", IsForeignKey = true)]
        public PatientEntity PatientEntity
        {
            get
            {
                return this._PatientEntity.Entity;
            }
            set
            {
                PatientEntity previousValue = this._PatientEntity.Entity;
                // The second condition also admits an unchanged value on a fresh entity, e.g.
                // assigning null to a new object still enters, marks the reference assigned and
                // resets PatientId.
                if (((previousValue != value)
                            || (this._PatientEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removal from the old patient's
                        // collection, so during Remove this entity already reads as having no
                        // patient.
                        this._PatientEntity.Entity = null;
                        previousValue.M25DuplicatePrescriptionEntities.Remove(this);
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.M25DuplicatePrescriptionEntities.Add(this);
                        // Writes the backing field rather than the PatientId property, whose
                        // setter would throw now that the reference has an assigned value; no
                        // PatientId notification is raised.
                        this._PatientId = value.Id;
                    }
                    else
                    {
                        // Detaching from a patient leaves the key at the default Guid.
                        this._PatientId = default(System.Guid);
                    }
                    this.SendPropertyChanged("PatientEntity");
                }
            }
        }

        #endregion

        #region Events

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                // With no subscribers nothing is raised.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                // A new event args object is created per call so the property name reaches
                // listeners.
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion Events

    }
}
