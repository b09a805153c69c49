/*
 * Holds one telecom address row for LINQ to SQL and is the parent side of three one-to-many
 * associations, each matched by the child's TelecomAddressId against this Id. Each collection is
 * an EntitySet built with attach and detach callbacks, so adding a child to a collection sets the
 * child's TelecomAddressEntity to this address and removing it sets that reference to null. Scalar
 * setters skip equal values and otherwise raise PropertyChanging, write the field and raise
 * PropertyChanged.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.TelecomAddresses. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.TelecomAddresses")]
    public partial class TelecomAddressEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared args with an empty name, reused for every PropertyChanging call.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private string _Type;
        private string _Address;
        private EntitySet<MultidoseDoctorEntity> _MultidoseDoctorEntities;
        private EntitySet<MultidosePharmacyEntity> _MultidosePharmacyEntities;
        private EntitySet<PatientTelecomAddressEntity> _PatientTelecomAddressEntities;

        public TelecomAddressEntity()
        {
            // The sets are created here, before any use, because the association setters only
            // Assign into them; passing the callbacks at construction is what makes Add and Remove
            // on a set update the child.
            this._MultidoseDoctorEntities = new EntitySet<MultidoseDoctorEntity>(this.attach_MultidoseDoctorEntities, this.detach_MultidoseDoctorEntities);
            this._MultidosePharmacyEntities = new EntitySet<MultidosePharmacyEntity>(this.attach_MultidosePharmacyEntities, this.detach_MultidosePharmacyEntities);
            this._PatientTelecomAddressEntities = new EntitySet<PatientTelecomAddressEntity>(this.attach_PatientTelecomAddressEntities, this.detach_PatientTelecomAddressEntities);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get { return this._Id; }
            set
            {
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Free text; nothing here restricts which values Type may hold.
        /// </summary>
        [Column(Storage = "_Type", DbType = "NVarChar(MAX)")]
        public string Type
        {
            get { return this._Type; }
            set
            {
                if (this._Type != value)
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        [Column(Storage = "_Address", DbType = "NVarChar(MAX)")]
        public string Address
        {
            get { return this._Address; }
            set
            {
                if (this._Address != value)
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// No IsForeignKey here: the child rows hold the key. The setter copies the given items
        /// into the existing set with Assign rather than replacing it, so the attach and detach
        /// callbacks stay wired.
        /// </summary>
        [Association(Name = "TelecomAddressEntity_MultidoseDoctorEntity", Storage = "_MultidoseDoctorEntities", ThisKey = "Id", OtherKey = "TelecomAddressId")]
        public EntitySet<MultidoseDoctorEntity> MultidoseDoctorEntities
        {
            get { return this._MultidoseDoctorEntities; }
            set { this._MultidoseDoctorEntities.Assign(value); }
        }

        [Association(Name = "TelecomAddressEntity_MultidosePharmacyEntity", Storage = "_MultidosePharmacyEntities", ThisKey = "Id", OtherKey = "TelecomAddressId")]
        public EntitySet<MultidosePharmacyEntity> MultidosePharmacyEntities
        {
            get { return this._MultidosePharmacyEntities; }
            set { this._MultidosePharmacyEntities.Assign(value); }
        }

        [Association(Name = "TelecomAddressEntity_PatientTelecomAddressEntity", Storage = "_PatientTelecomAddressEntities", ThisKey = "Id", OtherKey = "TelecomAddressId")]
        public EntitySet<PatientTelecomAddressEntity> PatientTelecomAddressEntities
        {
            get { return this._PatientTelecomAddressEntities; }
            set { this._PatientTelecomAddressEntities.Assign(value); }
        }

        /// <summary>
        /// Raises PropertyChanging on this parent first, then points the child at this address;
        /// what the child does with its own foreign key is left to the child's setter.
        /// </summary>
        private void attach_MultidoseDoctorEntities(MultidoseDoctorEntity entity)
        {
            this.SendPropertyChanging();
            entity.TelecomAddressEntity = this;
        }

        /// <summary>
        /// Run when a child leaves the set; the child's reference becomes null.
        /// </summary>
        private void detach_MultidoseDoctorEntities(MultidoseDoctorEntity entity)
        {
            this.SendPropertyChanging();
            entity.TelecomAddressEntity = null;
        }

        /// <summary>
        /// Same pattern for the pharmacy collection.
        /// </summary>
        private void attach_MultidosePharmacyEntities(MultidosePharmacyEntity entity)
        {
            this.SendPropertyChanging();
            entity.TelecomAddressEntity = this;
        }

        private void detach_MultidosePharmacyEntities(MultidosePharmacyEntity entity)
        {
            this.SendPropertyChanging();
            entity.TelecomAddressEntity = null;
        }

        /// <summary>
        /// Same pattern for the patient collection.
        /// </summary>
        private void attach_PatientTelecomAddressEntities(PatientTelecomAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.TelecomAddressEntity = this;
        }

        private void detach_PatientTelecomAddressEntities(PatientTelecomAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.TelecomAddressEntity = null;
        }

        /// <summary>
        /// Fires before each change; nothing happens with no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
