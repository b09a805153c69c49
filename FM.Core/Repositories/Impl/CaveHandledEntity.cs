/*
 * Maps one row of the dbo.CaveHandled table for LINQ to SQL and reports every real value change
 * through INotifyPropertyChanging and INotifyPropertyChanged. Each column setter compares the new
 * value with its backing field, raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property name. Two foreign keys, TreatmentId and HandledBy, are paired
 * with EntityRef associations to TreatmentEntity and UserEntity. Once an association has been
 * loaded or assigned, its key column can no longer be set directly. The key has to change through
 * the association setter, which also moves this entity between the parents' CaveHandledEntities
 * collections.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// This is a CaveHandledEntity.
    /// </summary>
    [Table(Name = "dbo.CaveHandled")]
    public class CaveHandledEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every PropertyChanging notification, so handlers receive an empty property
        /// name and cannot tell from the arguments which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _TreatmentId;
        private string _TreatmentMedicationName;
        private Guid _CaveGroupId;
        private bool _IsMarkedAsHandled;
        private bool _IsActive;
        private string _Comment;
        private DateTime? _HandledTimestamp;
        private Guid? _HandledBy;
        private string _OrgHerId;
        private string _OrgNr;
        private string _OrgDesc;
        private string _HandledByHprIdPll;
        private string _HandledByFamilyNamePll;
        private string _HandledByGivenNamePll;

        /// <summary>
        /// A default EntityRef reports HasLoadedOrAssignedValue as false until the related entity
        /// is loaded or assigned. The key setters and association setters below depend on that
        /// flag.
        /// </summary>
        private EntityRef<UserEntity> _UserEntity;
        private EntityRef<TreatmentEntity> _TreatmentEntity;

        /// <summary>
        /// Both references start unloaded and unassigned, so the key properties can be set freely
        /// on a new instance.
        /// </summary>
        public CaveHandledEntity()
        {
            this._UserEntity = default;
            this._TreatmentEntity = default;
        }

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get
            {
                return this._Id;
            }

            set
            {
                // Assigning the current value is a no-op and raises no events. The same guard sits
                // in every column setter.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage = "_TreatmentId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid TreatmentId
        {
            get
            {
                return this._TreatmentId;
            }

            set
            {
                if (this._TreatmentId != value)
                {
                    // The key is locked once the related treatment is present, since changing it
                    // here would leave TreatmentEntity pointing at a different row. Setting the
                    // same value is still allowed because this check sits inside the inequality
                    // guard.
                    if (this._TreatmentEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._TreatmentId = value;
                    this.SendPropertyChanged("TreatmentId");
                }
            }
        }

        [Column(Storage = "_TreatmentMedicationName", DbType = "NVarChar(MAX)")]
        public string TreatmentMedicationName
        {
            get
            {
                return this._TreatmentMedicationName;
            }

            set
            {
                // Plain string inequality is used, so null and an empty string count as different
                // and raise events.
                if (this._TreatmentMedicationName != value)
                {
                    this.SendPropertyChanging();
                    this._TreatmentMedicationName = value;
                    this.SendPropertyChanged("TreatmentMedicationName");
                }
            }
        }

        [Column(Storage = "_CaveGroupId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid CaveGroupId
        {
            get
            {
                return this._CaveGroupId;
            }

            set
            {
                if (this._CaveGroupId != value)
                {
                    this.SendPropertyChanging();
                    this._CaveGroupId = value;
                    this.SendPropertyChanged("CaveGroupId");
                }
            }
        }

        [Column(Storage = "_IsMarkedAsHandled", DbType = "Bit NOT NULL")]
        public bool IsMarkedAsHandled
        {
            get
            {
                return this._IsMarkedAsHandled;
            }

            set
            {
                // Bit NOT NULL columns map to non-nullable bools, so false is a stored value
                // rather than an absent one.
                if (this._IsMarkedAsHandled != value)
                {
                    this.SendPropertyChanging();
                    this._IsMarkedAsHandled = value;
                    this.SendPropertyChanged("IsMarkedAsHandled");
                }
            }
        }

        [Column(Storage = "_IsActive", DbType = "Bit NOT NULL")]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }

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

        [Column(Storage = "_Comment", DbType = "NVarChar(MAX)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }

            set
            {
                if (this._Comment != value)
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        [Column(Storage = "_HandledTimestamp", DbType = "DateTime")]
        public DateTime? HandledTimestamp
        {
            get
            {
                return this._HandledTimestamp;
            }

            set
            {
                // Lifted nullable comparison treats null to a date as a change and null to null as
                // no change.
                if (this._HandledTimestamp != value)
                {
                    this.SendPropertyChanging();
                    this._HandledTimestamp = value;
                    this.SendPropertyChanged("HandledTimestamp");
                }
            }
        }

        [Column(Storage = "_HandledBy", DbType = "UniqueIdentifier")]
        public Guid? HandledBy
        {
            get
            {
                return this._HandledBy;
            }

            set
            {
                // The nullable Guid mirrors the nullable UniqueIdentifier column, so a row may
                // have no handling user.
                if (this._HandledBy != value)
                {
                    // Same lock as TreatmentId. After UserEntity has been set, even to null, a
                    // different HandledBy value throws and must go through UserEntity instead.
                    if (this._UserEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._HandledBy = value;
                    this.SendPropertyChanged("HandledBy");
                }
            }
        }

        [Column(Storage = "_OrgHerId", DbType = "NVarChar(20)")]
        public string OrgHerId
        {
            get
            {
                return this._OrgHerId;
            }

            set
            {
                if (this._OrgHerId != value)
                {
                    this.SendPropertyChanging();
                    this._OrgHerId = value;
                    this.SendPropertyChanged("OrgHerId");
                }
            }
        }

        [Column(Storage = "_OrgNr", DbType = "NVarChar(64)")]
        public string OrgNr
        {
            get
            {
                return this._OrgNr;
            }

            set
            {
                if (this._OrgNr != value)
                {
                    this.SendPropertyChanging();
                    this._OrgNr = value;
                    this.SendPropertyChanged("OrgNr");
                }
            }
        }

        [Column(Storage = "_OrgDesc", DbType = "NVarChar(100)")]
        public string OrgDesc
        {
            get
            {
                return this._OrgDesc;
            }

            set
            {
                if (this._OrgDesc != value)
                {
                    this.SendPropertyChanging();
                    this._OrgDesc = value;
                    this.SendPropertyChanged("OrgDesc");
                }
            }
        }

        [Column(Storage = "_HandledByHprIdPll", DbType = "NVarChar(10)")]
        public string HandledByHprIdPll
        {
            get
            {
                return this._HandledByHprIdPll;
            }

            set
            {
                if (this._HandledByHprIdPll != value)
                {
                    this.SendPropertyChanging();
                    this._HandledByHprIdPll = value;
                    this.SendPropertyChanged("HandledByHprIdPll");
                }
            }
        }

        [Column(Storage = "_HandledByFamilyNamePll", DbType = "NVarChar(MAX)")]
        public string HandledByFamilyNamePll
        {
            get
            {
                return this._HandledByFamilyNamePll;
            }

            set
            {
                if (this._HandledByFamilyNamePll != value)
                {
                    this.SendPropertyChanging();
                    this._HandledByFamilyNamePll = value;
                    this.SendPropertyChanged("HandledByFamilyNamePll");
                }
            }
        }

        [Column(Storage = "_HandledByGivenNamePll", DbType = "NVarChar(MAX)")]
        public string HandledByGivenNamePll
        {
            get
            {
                return this._HandledByGivenNamePll;
            }

            set
            {
                if (this._HandledByGivenNamePll != value)
                {
                    this.SendPropertyChanging();
                    this._HandledByGivenNamePll = value;
                    this.SendPropertyChanged("HandledByGivenNamePll");
                }
            }
        }

        /// <summary>
        /// HandledBy is matched to UserEntity.Id. The getter returns the related user, or null when
        /// there is none.
        /// </summary>
        [Association(Name = "UserEntity_CaveHandledEntity", Storage = "_UserEntity", ThisKey = "HandledBy", OtherKey = "Id", IsForeignKey = true)]
        public UserEntity UserEntity
        {
            get
            {
                return this._UserEntity.Entity;
            }

            set
            {
                var originalValue = this._UserEntity.Entity;
                // The setter also runs when the value is unchanged but the reference was never
                // loaded or assigned. For example, setting UserEntity to null on a new instance
                // still runs the body. It stores null, which marks the reference as assigned, and
                // sets HandledBy to null. Any later direct change to HandledBy then throws.
                if ((originalValue != value) || !this._UserEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (originalValue != null)
                    {
                        // The reference is cleared before the old user's collection is touched.
                        // Any callback from that collection then finds this entity already
                        // detached, and the guard above stops it from re-entering.
                        this._UserEntity.Entity = null;
                        originalValue.CaveHandledEntities.Remove(this);
                    }

                    this._UserEntity.Entity = value;
                    if (value != null)
                    {
                        value.CaveHandledEntities.Add(this);
                        // Writes the backing field directly because the HandledBy setter would
                        // throw now that the reference is assigned. As a result, no HandledBy
                        // events are raised, only the UserEntity one.
                        this._HandledBy = value.Id;
                    }
                    else
                    {
                        // default for a nullable Guid is null, so removing the user clears the
                        // key.
                        this._HandledBy = default;
                    }

                    this.SendPropertyChanged("UserEntity");
                }
            }
        }

        [Association(Name = "TreatmentEntity_CaveHandledEntity", Storage = "_TreatmentEntity", ThisKey = "TreatmentId", OtherKey = "Id", IsForeignKey = true)]
        public TreatmentEntity TreatmentEntity
        {
            get
            {
                return this._TreatmentEntity.Entity;
            }

            set
            {
                var originalValue = this._TreatmentEntity.Entity;
                // Same logic as UserEntity, but keyed through TreatmentId.
                if ((originalValue != value) || !this._TreatmentEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (originalValue != null)
                    {
                        this._TreatmentEntity.Entity = null;
                        originalValue.CaveHandledEntities.Remove(this);
                    }

                    this._TreatmentEntity.Entity = value;
                    if (value != null)
                    {
                        value.CaveHandledEntities.Add(this);
                        // Bypasses the TreatmentId setter for the same reason as HandledBy, since
                        // that setter would throw here.
                        this._TreatmentId = value.Id;
                    }
                    else
                    {
                        // TreatmentId is a non-nullable Guid, so clearing the treatment leaves
                        // Guid.Empty in the key rather than null.
                        this._TreatmentId = default;
                    }

                    this.SendPropertyChanged("TreatmentEntity");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before every stored change, always with the shared empty-name arguments. Being
        /// virtual lets a subclass intercept or replace the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // Unlike the changing event, each call allocates new arguments carrying the
                // specific property name, including the association names UserEntity and
                // TreatmentEntity.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
