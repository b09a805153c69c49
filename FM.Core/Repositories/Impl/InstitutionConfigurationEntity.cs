/*
 * Maps one row of the institution configuration table to an entity that a LINQ to SQL DataContext
 * can track. Each column setter writes only when the value differs. It raises PropertyChanging
 * before the write and PropertyChanged after it, so change tracking can capture the original state
 * first. The optional logo is held both as the LogoId key and as an EntityRef, and the reference
 * setter keeps the two in step and updates the logo's own collection. Four child collections use
 * attach and detach callbacks that set or clear each child's reference back to this instance.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.InstitutionConfiguration. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.InstitutionConfiguration")]
    public partial class InstitutionConfigurationEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging notification. It carries no property
        /// name, so it can be reused for all properties and all instances instead of allocating one
        /// per change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        /// <summary>
        /// Nullable because the logo is optional: null means no logo key is stored. The
        /// InstitutionLogoEntity setter writes this field directly.
        /// </summary>
        private Guid? _LogoId;
        private bool _ReadStructureFromService;
        private string _Name;
        private Guid _OrganizationHierarchyId;
        private int? _MaxLengthOfM95Period;
        private string _HerId;
        private string _RshId;
        private string _EnhId;
        private string _StreetAddress;
        private string _PostalCode;
        private string _City;
        private string _PhoneNumber;
        /// <summary>
        /// The four child sets and the logo reference are given their behaviour in the constructor.
        /// Their association attributes below pair each child's InstitutionId with this row's Id.
        /// </summary>
        private EntitySet<ConsentGivenByEntity> _ConsentGivenByEntities;
        private EntityRef<InstitutionLogoEntity> _InstitutionLogoEntity;
        private EntitySet<M95PeriodsConfigurationEntity> _M95PeriodsConfigurationEntities;
        private EntitySet<PatientConsentEntity> _PatientConsentEntities;
        private EntitySet<VibConfirmationEntity> _VibConfirmationEntities;

        /// <summary>
        /// Creates each child set with this instance's attach and detach callbacks, so adding a
        /// child to a set or removing one also updates that child's own reference to its
        /// institution.
        /// </summary>
        public InstitutionConfigurationEntity()
        {
            this._ConsentGivenByEntities = new EntitySet<ConsentGivenByEntity>(this.attach_ConsentGivenByEntities, this.detach_ConsentGivenByEntities);
            // A default EntityRef has neither loaded nor assigned a value, which is what lets
            // LogoId be written freely until the logo is read or assigned.
            this._InstitutionLogoEntity = default(EntityRef<InstitutionLogoEntity>);
            this._M95PeriodsConfigurationEntities = new EntitySet<M95PeriodsConfigurationEntity>(this.attach_M95PeriodsConfigurationEntities, this.detach_M95PeriodsConfigurationEntities);
            this._PatientConsentEntities = new EntitySet<PatientConsentEntity>(this.attach_PatientConsentEntities, this.detach_PatientConsentEntities);
            this._VibConfirmationEntities = new EntitySet<VibConfirmationEntity>(this.attach_VibConfirmationEntities, this.detach_VibConfirmationEntities);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The mapping has no IsDbGenerated flag, so whatever Guid is held here is the key sent on
        /// insert; for a new instance that is Guid.Empty.
        /// </summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get { return this._Id; }
            set
            {
                // Assigning the current value again raises no events, so the DataContext sees no
                // change for this property.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the logo row; null means no logo.
        /// </summary>
        [Column(Storage = "_LogoId", DbType = "UniqueIdentifier")]
        public Guid? LogoId
        {
            get { return this._LogoId; }
            set
            {
                if (this._LogoId != value)
                {
                    // Once the reference holds a value, the key would drift from it if written
                    // here, so the logo must be changed through InstitutionLogoEntity, which
                    // updates this key as well.
                    if (this._InstitutionLogoEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._LogoId = value;
                    this.SendPropertyChanged("LogoId");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL with a non-nullable type: a new instance holds false, and that is what gets
        /// stored unless the property is set.
        /// </summary>
        [Column(Storage = "_ReadStructureFromService", DbType = "Bit NOT NULL")]
        public bool ReadStructureFromService
        {
            get { return this._ReadStructureFromService; }
            set
            {
                if (this._ReadStructureFromService != value)
                {
                    this.SendPropertyChanging();
                    this._ReadStructureFromService = value;
                    this.SendPropertyChanged("ReadStructureFromService");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(MAX)")]
        public string Name
        {
            get { return this._Name; }
            set
            {
                // String != compares contents ordinally, so null and an empty string count as
                // different, and switching between them raises both events.
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [Column(Storage = "_OrganizationHierarchyId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid OrganizationHierarchyId
        {
            get { return this._OrganizationHierarchyId; }
            set
            {
                if (this._OrganizationHierarchyId != value)
                {
                    this.SendPropertyChanging();
                    this._OrganizationHierarchyId = value;
                    this.SendPropertyChanged("OrganizationHierarchyId");
                }
            }
        }

        /// <summary>
        /// Nullable Int column: null is stored as NULL, and a change from null to any number, or
        /// back, counts as a change.
        /// </summary>
        [Column(Storage = "_MaxLengthOfM95Period", DbType = "Int")]
        public int? MaxLengthOfM95Period
        {
            get { return this._MaxLengthOfM95Period; }
            set
            {
                if (this._MaxLengthOfM95Period != value)
                {
                    this.SendPropertyChanging();
                    this._MaxLengthOfM95Period = value;
                    this.SendPropertyChanged("MaxLengthOfM95Period");
                }
            }
        }

        [Column(Storage = "_HerId", DbType = "NVarChar(MAX)")]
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

        [Column(Storage = "_RshId", DbType = "NVarChar(MAX)")]
        public string RshId
        {
            get { return this._RshId; }
            set
            {
                if (this._RshId != value)
                {
                    this.SendPropertyChanging();
                    this._RshId = value;
                    this.SendPropertyChanged("RshId");
                }
            }
        }

        [Column(Storage = "_EnhId", DbType = "NVarChar(MAX)")]
        public string EnhId
        {
            get { return this._EnhId; }
            set
            {
                if (this._EnhId != value)
                {
                    this.SendPropertyChanging();
                    this._EnhId = value;
                    this.SendPropertyChanged("EnhId");
                }
            }
        }

        [Column(Storage = "_StreetAddress", DbType = "NVarChar(MAX)")]
        public string StreetAddress
        {
            get { return this._StreetAddress; }
            set
            {
                if (this._StreetAddress != value)
                {
                    this.SendPropertyChanging();
                    this._StreetAddress = value;
                    this.SendPropertyChanged("StreetAddress");
                }
            }
        }

        [Column(Storage = "_PostalCode", DbType = "NVarChar(MAX)")]
        public string PostalCode
        {
            get { return this._PostalCode; }
            set
            {
                if (this._PostalCode != value)
                {
                    this.SendPropertyChanging();
                    this._PostalCode = value;
                    this.SendPropertyChanged("PostalCode");
                }
            }
        }

        [Column(Storage = "_City", DbType = "NVarChar(MAX)")]
        public string City
        {
            get { return this._City; }
            set
            {
                if (this._City != value)
                {
                    this.SendPropertyChanging();
                    this._City = value;
                    this.SendPropertyChanged("City");
                }
            }
        }

        [Column(Storage = "_PhoneNumber", DbType = "NVarChar(MAX)")]
        public string PhoneNumber
        {
            get { return this._PhoneNumber; }
            set
            {
                if (this._PhoneNumber != value)
                {
                    this.SendPropertyChanging();
                    this._PhoneNumber = value;
                    this.SendPropertyChanged("PhoneNumber");
                }
            }
        }

        /// <summary>
        /// The child rows' InstitutionId holds this row's Id; the other three child sets use the
        /// same pairing.
        /// </summary>
        [Association(Name = "InstitutionConfigurationEntity_ConsentGivenByEntity", Storage = "_ConsentGivenByEntities", ThisKey = "Id", OtherKey = "InstitutionId")]
        public EntitySet<ConsentGivenByEntity> ConsentGivenByEntities
        {
            get { return this._ConsentGivenByEntities; }
            // Assign replaces the contents of the existing set instead of swapping in another
            // instance, so the callbacks given in the constructor stay attached to the set.
            set { this._ConsentGivenByEntities.Assign(value); }
        }

        /// <summary>
        /// Foreign-key side of the logo association: setting it moves this configuration from the
        /// old logo's collection to the new one and copies the new logo's Id into LogoId.
        /// </summary>
        [Association(Name = "InstitutionLogoEntity_InstitutionConfigurationEntity", Storage = "_InstitutionLogoEntity", ThisKey = "LogoId", OtherKey = "Id", IsForeignKey = true)]
        public InstitutionLogoEntity InstitutionLogoEntity
        {
            get { return this._InstitutionLogoEntity.Entity; }
            set
            {
                var previousValue = this._InstitutionLogoEntity.Entity;
                // The second test lets the first assignment run even when the value is unchanged.
                // For example, assigning null to a never-loaded reference still marks it as
                // assigned, after which LogoId can no longer be written directly.
                if (previousValue != value || !this._InstitutionLogoEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before the old logo's collection is changed, so
                        // any call back into this setter during that removal finds no previous
                        // logo to remove again.
                        this._InstitutionLogoEntity.Entity = null;
                        previousValue.InstitutionConfigurationEntities.Remove(this);
                    }

                    this._InstitutionLogoEntity.Entity = value;
                    if (value != null)
                    {
                        value.InstitutionConfigurationEntities.Add(this);
                        // Writes the field rather than the LogoId property, because that
                        // property's guard would throw now that the reference holds a value; no
                        // separate LogoId change event is raised.
                        this._LogoId = value.Id;
                    }
                    else
                    {
                        // Removing the logo also clears the key, so the row is stored with a NULL
                        // LogoId.
                        this._LogoId = default(Guid?);
                    }
                    this.SendPropertyChanged("InstitutionLogoEntity");
                }
            }
        }

        [Association(Name = "InstitutionConfigurationEntity_M95PeriodsConfigurationEntity", Storage = "_M95PeriodsConfigurationEntities", ThisKey = "Id", OtherKey = "InstitutionId")]
        public EntitySet<M95PeriodsConfigurationEntity> M95PeriodsConfigurationEntities
        {
            get { return this._M95PeriodsConfigurationEntities; }
            set { this._M95PeriodsConfigurationEntities.Assign(value); }
        }

        [Association(Name = "InstitutionConfigurationEntity_PatientConsentEntity", Storage = "_PatientConsentEntities", ThisKey = "Id", OtherKey = "InstitutionId")]
        public EntitySet<PatientConsentEntity> PatientConsentEntities
        {
            get { return this._PatientConsentEntities; }
            set { this._PatientConsentEntities.Assign(value); }
        }

        [Association(Name = "InstitutionConfigurationEntity_VibConfirmationEntity", Storage = "_VibConfirmationEntities", ThisKey = "Id", OtherKey = "InstitutionId")]
        public EntitySet<VibConfirmationEntity> VibConfirmationEntities
        {
            get { return this._VibConfirmationEntities; }
            set { this._VibConfirmationEntities.Assign(value); }
        }

        /// <summary>
        /// Called by the set when a consent child is added. PropertyChanging is raised on this
        /// instance before the child's reference is pointed here; the other attach methods follow
        /// the same pattern for their sets.
        /// </summary>
        private void attach_ConsentGivenByEntities(ConsentGivenByEntity entity)
        {
            this.SendPropertyChanging();
            entity.InstitutionConfigurationEntity = this;
        }

        /// <summary>
        /// Called by the set when a child is removed, and clears that child's reference to this
        /// institution; the other detach methods do the same for their own sets.
        /// </summary>
        private void detach_ConsentGivenByEntities(ConsentGivenByEntity entity)
        {
            this.SendPropertyChanging();
            entity.InstitutionConfigurationEntity = null;
        }

        private void attach_M95PeriodsConfigurationEntities(M95PeriodsConfigurationEntity entity)
        {
            this.SendPropertyChanging();
            entity.InstitutionConfigurationEntity = this;
        }

        private void detach_M95PeriodsConfigurationEntities(M95PeriodsConfigurationEntity entity)
        {
            this.SendPropertyChanging();
            entity.InstitutionConfigurationEntity = null;
        }

        private void attach_PatientConsentEntities(PatientConsentEntity entity)
        {
            this.SendPropertyChanging();
            entity.InstitutionConfigurationEntity = this;
        }

        private void detach_PatientConsentEntities(PatientConsentEntity entity)
        {
            this.SendPropertyChanging();
            entity.InstitutionConfigurationEntity = null;
        }

        private void attach_VibConfirmationEntities(VibConfirmationEntity entity)
        {
            this.SendPropertyChanging();
            entity.InstitutionConfigurationEntity = this;
        }

        private void detach_VibConfirmationEntities(VibConfirmationEntity entity)
        {
            this.SendPropertyChanging();
            entity.InstitutionConfigurationEntity = null;
        }

        /// <summary>
        /// With no subscriber the null-conditional call does nothing; the method is virtual so a
        /// subclass can change how the notification is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Unlike PropertyChanging, each notification here carries its property name, so a new
        /// event-args object is built per call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
