/*
 * Maps one row of dbo.AdresseRegisterItems, keyed by a Guid, together with four child collections
 * that LINQ to SQL fills through associations on that key. Scalar setters skip values equal to the
 * current one; otherwise they raise PropertyChanging, store the value, then raise PropertyChanged.
 * The constructor builds each child collection as an EntitySet with an attach handler and a detach
 * handler. Adding or removing a child therefore also sets or clears that child's
 * AdresseRegisterItemEntity reference, after first signalling that this item is changing.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.AdresseRegisterItems. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.AdresseRegisterItems")]
    public partial class AdresseRegisterItemEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every notification from every instance reuses this one object, because PropertyChanging
        /// here never names the property; sharing it avoids an allocation per change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private string _HerId;
        private string _HprId;
        private int _ItemType;
        private short? _Source;
        private string _Name;
        private string _ParentName;
        private string _FirstName;
        private string _LastName;
        private string _OrganizationNumber;
        private string _ParentOrganizationNumber;
        private string _HealtcareProffessionTypes;
        private string _Speciality;
        private string _AddressInformation;
        private bool _IsActive;
        private bool _IsBandagist;
        private bool _IsDetail;
        private bool _IsValid;
        private DateTime _LastUpdated;
        /// <summary>
        /// Only the constructor assigns these four sets, and nothing replaces them afterwards: the
        /// collection property setters below copy into them with Assign instead of swapping the
        /// field.
        /// </summary>
        private EntitySet<ElectronicAddressEntity> _ElectronicAddressEntities;
        private EntitySet<LastUsedAdresseRegisterItem> _LastUsedAdresseRegisterItems;
        private EntitySet<PhysicalAddressEntity> _PhysicalAddressEntities;
        private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities;

        public AdresseRegisterItemEntity()
        {
            // Each set receives this object's attach and detach methods as its add and remove
            // callbacks. Creating the sets here means the getters never return null, even on an
            // object built with new before it is added to a DataContext.
            this._ElectronicAddressEntities = new EntitySet<ElectronicAddressEntity>(this.attach_ElectronicAddressEntities, this.detach_ElectronicAddressEntities);
            this._LastUsedAdresseRegisterItems = new EntitySet<LastUsedAdresseRegisterItem>(this.attach_LastUsedAdresseRegisterItems, this.detach_LastUsedAdresseRegisterItems);
            this._PhysicalAddressEntities = new EntitySet<PhysicalAddressEntity>(this.attach_PhysicalAddressEntities, this.detach_PhysicalAddressEntities);
            this._PrescriptionVersionEntities = new EntitySet<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities, this.detach_PrescriptionVersionEntities);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Guid primary key. ThisKey = "Id" in all four associations below refers to this property,
        /// so child rows are matched by comparing their key column with this value.
        /// </summary>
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
        /// The DbType declares 50 characters NOT NULL, but the C# type accepts null and any length,
        /// and the setter checks neither; such a value is passed on unchanged when the row is
        /// saved.
        /// </summary>
        [Column(Storage = "_HerId", DbType = "NVarChar(50) NOT NULL")]
        public string HerId
        {
            get { return this._HerId; }
            set
            {
                if (this._HerId != value)
                {
                    this.SendPropertyChanging();
                    this._HerId = value;
                    this.SendPropertyChanged("HerId");
                }
            }
        }

        [Column(Storage = "_HprId", DbType = "NVarChar(50)")]
        public string HprId
        {
            get { return this._HprId; }
            set
            {
                if (this._HprId != value)
                {
                    this.SendPropertyChanging();
                    this._HprId = value;
                    this.SendPropertyChanged("HprId");
                }
            }
        }

        /// <summary>
        /// A plain int, so a newly constructed object holds 0 until it is set; setting 0 on it then
        /// raises no events because the value has not changed.
        /// </summary>
        [Column(Storage = "_ItemType", DbType = "Int NOT NULL")]
        public int ItemType
        {
            get { return this._ItemType; }
            set
            {
                if (this._ItemType != value)
                {
                    this.SendPropertyChanging();
                    this._ItemType = value;
                    this.SendPropertyChanged("ItemType");
                }
            }
        }

        /// <summary>
        /// A nullable SmallInt, where null and 0 are different values. Changing null to 0 makes the
        /// lifted null != 0 true, so both events fire; setting null over null fires none.
        /// </summary>
        [Column(Storage = "_Source", DbType = "SmallInt")]
        public short? Source
        {
            get { return this._Source; }
            set
            {
                if (this._Source != value)
                {
                    this.SendPropertyChanging();
                    this._Source = value;
                    this.SendPropertyChanged("Source");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(MAX)")]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [Column(Storage = "_ParentName", DbType = "NVarChar(MAX)")]
        public string ParentName
        {
            get { return this._ParentName; }
            set
            {
                if (this._ParentName != value)
                {
                    this.SendPropertyChanging();
                    this._ParentName = value;
                    this.SendPropertyChanged("ParentName");
                }
            }
        }

        [Column(Storage = "_FirstName", DbType = "NVarChar(MAX)")]
        public string FirstName
        {
            get { return this._FirstName; }
            set
            {
                if (this._FirstName != value)
                {
                    this.SendPropertyChanging();
                    this._FirstName = value;
                    this.SendPropertyChanged("FirstName");
                }
            }
        }

        [Column(Storage = "_LastName", DbType = "NVarChar(MAX)")]
        public string LastName
        {
            get { return this._LastName; }
            set
            {
                if (this._LastName != value)
                {
                    this.SendPropertyChanging();
                    this._LastName = value;
                    this.SendPropertyChanged("LastName");
                }
            }
        }

        [Column(Storage = "_OrganizationNumber", DbType = "NVarChar(50)")]
        public string OrganizationNumber
        {
            get { return this._OrganizationNumber; }
            set
            {
                if (this._OrganizationNumber != value)
                {
                    this.SendPropertyChanging();
                    this._OrganizationNumber = value;
                    this.SendPropertyChanged("OrganizationNumber");
                }
            }
        }

        [Column(Storage = "_ParentOrganizationNumber", DbType = "NVarChar(50)")]
        public string ParentOrganizationNumber
        {
            get { return this._ParentOrganizationNumber; }
            set
            {
                if (this._ParentOrganizationNumber != value)
                {
                    this.SendPropertyChanging();
                    this._ParentOrganizationNumber = value;
                    this.SendPropertyChanged("ParentOrganizationNumber");
                }
            }
        }

        [Column(Storage = "_HealtcareProffessionTypes", DbType = "NVarChar(MAX)")]
        public string HealtcareProffessionTypes
        {
            get { return this._HealtcareProffessionTypes; }
            set
            {
                if (this._HealtcareProffessionTypes != value)
                {
                    this.SendPropertyChanging();
                    this._HealtcareProffessionTypes = value;
                    this.SendPropertyChanged("HealtcareProffessionTypes");
                }
            }
        }

        [Column(Storage = "_Speciality", DbType = "NVarChar(MAX)")]
        public string Speciality
        {
            get { return this._Speciality; }
            set
            {
                if (this._Speciality != value)
                {
                    this.SendPropertyChanging();
                    this._Speciality = value;
                    this.SendPropertyChanged("Speciality");
                }
            }
        }

        [Column(Storage = "_AddressInformation", DbType = "NVarChar(MAX)")]
        public string AddressInformation
        {
            get { return this._AddressInformation; }
            set
            {
                if (this._AddressInformation != value)
                {
                    this.SendPropertyChanging();
                    this._AddressInformation = value;
                    this.SendPropertyChanged("AddressInformation");
                }
            }
        }

        /// <summary>
        /// The four flags map Bit NOT NULL to plain bool, so each starts false on a new object and
        /// can never hold null.
        /// </summary>
        [Column(Storage = "_IsActive", DbType = "Bit NOT NULL")]
        public bool IsActive
        {
            get { return this._IsActive; }
            set
            {
                if (this._IsActive != value)
                {
                    this.SendPropertyChanging();
                    this._IsActive = value;
                    this.SendPropertyChanged("IsActive");
                }
            }
        }

        [Column(Storage = "_IsBandagist", DbType = "Bit NOT NULL")]
        public bool IsBandagist
        {
            get { return this._IsBandagist; }
            set
            {
                if (this._IsBandagist != value)
                {
                    this.SendPropertyChanging();
                    this._IsBandagist = value;
                    this.SendPropertyChanged("IsBandagist");
                }
            }
        }

        [Column(Storage = "_IsDetail", DbType = "Bit NOT NULL")]
        public bool IsDetail
        {
            get { return this._IsDetail; }
            set
            {
                if (this._IsDetail != value)
                {
                    this.SendPropertyChanging();
                    this._IsDetail = value;
                    this.SendPropertyChanged("IsDetail");
                }
            }
        }

        [Column(Storage = "_IsValid", DbType = "Bit NOT NULL")]
        public bool IsValid
        {
            get { return this._IsValid; }
            set
            {
                if (this._IsValid != value)
                {
                    this.SendPropertyChanging();
                    this._IsValid = value;
                    this.SendPropertyChanged("IsValid");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only, so assigning the same instant with a different
        /// DateTimeKind counts as no change and raises no events.
        /// </summary>
        [Column(Storage = "_LastUpdated", DbType = "DateTime NOT NULL")]
        public DateTime LastUpdated
        {
            get { return this._LastUpdated; }
            set
            {
                if (this._LastUpdated != value)
                {
                    this.SendPropertyChanging();
                    this._LastUpdated = value;
                    this.SendPropertyChanged("LastUpdated");
                }
            }
        }

        /// <summary>
        /// Children are the ElectronicAddressEntity rows whose AdresseRegisterItemId equals this
        /// Id. The setter replaces the set's contents through Assign instead of replacing the
        /// field, so the attach and detach callbacks stay in force for the new members.
        /// </summary>
        [Association(Name = "AdresseRegisterItemEntity_ElectronicAddressEntity", Storage = "_ElectronicAddressEntities", ThisKey = "Id", OtherKey = "AdresseRegisterItemId")]
        public EntitySet<ElectronicAddressEntity> ElectronicAddressEntities
        {
            get { return this._ElectronicAddressEntities; }
            set { this._ElectronicAddressEntities.Assign(value); }
        }

        [Association(Name = "AdresseRegisterItemEntity_LastUsedAdresseRegisterItem", Storage = "_LastUsedAdresseRegisterItems", ThisKey = "Id", OtherKey = "AdresseRegisterItemId")]
        public EntitySet<LastUsedAdresseRegisterItem> LastUsedAdresseRegisterItems
        {
            get { return this._LastUsedAdresseRegisterItems; }
            set { this._LastUsedAdresseRegisterItems.Assign(value); }
        }

        [Association(Name = "AdresseRegisterItemEntity_PhysicalAddressEntity", Storage = "_PhysicalAddressEntities", ThisKey = "Id", OtherKey = "AdresseRegisterItemId")]
        public EntitySet<PhysicalAddressEntity> PhysicalAddressEntities
        {
            get { return this._PhysicalAddressEntities; }
            set { this._PhysicalAddressEntities.Assign(value); }
        }

        /// <summary>
        /// Unlike the other three associations, this one matches
        /// PrescriptionVersionEntity.DeliveryAgentId against this Id, not an AdresseRegisterItemId
        /// column, yet the attach and detach handlers still set the child's
        /// AdresseRegisterItemEntity reference.
        /// </summary>
        [Association(Name = "AdresseRegisterItemEntity_PrescriptionVersionEntity", Storage = "_PrescriptionVersionEntities", ThisKey = "Id", OtherKey = "DeliveryAgentId")]
        public EntitySet<PrescriptionVersionEntity> PrescriptionVersionEntities
        {
            get { return this._PrescriptionVersionEntities; }
            set { this._PrescriptionVersionEntities.Assign(value); }
        }

        /// <summary>
        /// Runs when a child is added to ElectronicAddressEntities, including through Assign. It
        /// first marks this item as changing for the tracker, then points the child's back
        /// reference here so both sides of the association agree.
        /// </summary>
        private void attach_ElectronicAddressEntities(ElectronicAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.AdresseRegisterItemEntity = this;
        }

        /// <summary>
        /// Runs when a child is removed from the set. Clearing the back reference mirrors the
        /// attach step, so the removed child no longer points at this item.
        /// </summary>
        private void detach_ElectronicAddressEntities(ElectronicAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.AdresseRegisterItemEntity = null;
        }

        /// <summary>
        /// Uses the same mark-then-link order as the electronic address handler, applied to the
        /// LastUsedAdresseRegisterItems set.
        /// </summary>
        private void attach_LastUsedAdresseRegisterItems(LastUsedAdresseRegisterItem entity)
        {
            this.SendPropertyChanging();
            entity.AdresseRegisterItemEntity = this;
        }

        /// <summary>
        /// Clears the back reference of a child removed from LastUsedAdresseRegisterItems, after
        /// signalling the change.
        /// </summary>
        private void detach_LastUsedAdresseRegisterItems(LastUsedAdresseRegisterItem entity)
        {
            this.SendPropertyChanging();
            entity.AdresseRegisterItemEntity = null;
        }

        /// <summary>
        /// Points a child added to PhysicalAddressEntities back at this item, after signalling the
        /// change.
        /// </summary>
        private void attach_PhysicalAddressEntities(PhysicalAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.AdresseRegisterItemEntity = this;
        }

        /// <summary>
        /// Clears the back reference of a child removed from PhysicalAddressEntities, after
        /// signalling the change.
        /// </summary>
        private void detach_PhysicalAddressEntities(PhysicalAddressEntity entity)
        {
            this.SendPropertyChanging();
            entity.AdresseRegisterItemEntity = null;
        }

        /// <summary>
        /// Points a prescription version added to the set back at this item, even though the
        /// association keys on DeliveryAgentId.
        /// </summary>
        private void attach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.AdresseRegisterItemEntity = this;
        }

        /// <summary>
        /// Clears the back reference of a prescription version removed from the set, after
        /// signalling the change.
        /// </summary>
        private void detach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
        {
            this.SendPropertyChanging();
            entity.AdresseRegisterItemEntity = null;
        }

        /// <summary>
        /// Both the scalar setters and the attach/detach handlers call this, always with the shared
        /// nameless args. With no subscribers, the null-conditional call does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Allocates new args on each call because each one carries the changed property's name.
        /// The name strings passed in the setters must match the property names exactly for
        /// listeners that filter by name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
