/*
 * Maps a row of dbo.PatientTelecomAddresses, whose only columns form a composite primary key of a
 * patient Guid and a telecom address Guid, so each row links one patient to one telecom address.
 * Both key setters do nothing for an equal value; otherwise they raise PropertyChanging, write,
 * and raise PropertyChanged. Each key has a matching entity reference. Its setter copies the
 * referenced Id into the key field and moves this link between the old and new owners'
 * PatientTelecomAddressEntities collections. Once a reference holds a value, its key changes only
 * through that reference.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PatientTelecomAddresses")]
    public class PatientTelecomAddressEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared across all instances; every PropertyChanging event carries an empty property
        /// name, whatever property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _PatientId;

        private System.Guid _TelecomAddressId;

        private EntityRef<TelecomAddressEntity> _TelecomAddressEntity;

        private EntityRef<PatientEntity> _PatientEntity;

        /// <summary>
        /// Both references start neither loaded nor assigned, so the two key setters accept direct
        /// writes until a reference is set or loaded.
        /// </summary>
        public PatientTelecomAddressEntity()
        {
            this._TelecomAddressEntity = default(EntityRef<TelecomAddressEntity>);
            this._PatientEntity = default(EntityRef<PatientEntity>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PatientId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid PatientId
        {
            get
            {
                return this._PatientId;
            }
            set
            {
                if ((this._PatientId != value))
                {
                    // PatientId is both half of the primary key and the foreign key to the
                    // patient, so it is locked once the patient reference holds a value.
                    if (this._PatientEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PatientId = value;
                    this.SendPropertyChanged("PatientId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TelecomAddressId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid TelecomAddressId
        {
            get
            {
                return this._TelecomAddressId;
            }
            set
            {
                if ((this._TelecomAddressId != value))
                {
                    // The same lock as PatientId, tied to the telecom address reference.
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "TelecomAddressEntity_PatientTelecomAddressEntity", Storage = "_TelecomAddressEntity", ThisKey = "TelecomAddressId", OtherKey = "Id", IsForeignKey = true)]
        public TelecomAddressEntity TelecomAddressEntity
        {
            get
            {
                return this._TelecomAddressEntity.Entity;
            }
            set
            {
                TelecomAddressEntity previousValue = this._TelecomAddressEntity.Entity;
                // Setting the same non-null address again does nothing once it is assigned.
                // Setting null on a fresh link still runs, so _TelecomAddressId becomes Guid.Empty
                // and the reference counts as assigned.
                if (((previousValue != value)
                            || (this._TelecomAddressEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Detaching this link first, then removing it from the old address's
                        // collection, means this row no longer refers to that address while the
                        // collection changes.
                        this._TelecomAddressEntity.Entity = null;
                        previousValue.PatientTelecomAddressEntities.Remove(this);
                    }
                    this._TelecomAddressEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PatientTelecomAddressEntities.Add(this);
                        // A direct field write bypasses the locked TelecomAddressId setter, so
                        // PropertyChanged reports only the TelecomAddressEntity name, not the key.
                        this._TelecomAddressId = value.Id;
                    }
                    else
                    {
                        this._TelecomAddressId = default(System.Guid);
                    }
                    this.SendPropertyChanged("TelecomAddressEntity");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "PatientEntity_PatientTelecomAddressEntity", Storage = "_PatientEntity", ThisKey = "PatientId", OtherKey = "Id", IsForeignKey = true)]
        public PatientEntity PatientEntity
        {
            get
            {
                return this._PatientEntity.Entity;
            }
            set
            {
                PatientEntity previousValue = this._PatientEntity.Entity;
                if (((previousValue != value)
                            || (this._PatientEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._PatientEntity.Entity = null;
                        previousValue.PatientTelecomAddressEntities.Remove(this);
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PatientTelecomAddressEntities.Add(this);
                        // The patient's Id becomes this row's PatientId, so reassigning the
                        // patient changes half of the composite key.
                        this._PatientId = value.Id;
                    }
                    else
                    {
                        this._PatientId = default(System.Guid);
                    }
                    this.SendPropertyChanged("PatientEntity");
                }
            }
        }

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Events are raised only when handlers are attached; both senders are virtual for
        /// subclasses to override.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
