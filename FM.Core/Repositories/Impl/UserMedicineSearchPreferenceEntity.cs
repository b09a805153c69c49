/*
 * Holds one user's set of medicine-search flags as a LINQ to SQL entity. The entity has a Guid
 * key, the owning user's Id, eight non-null bit columns and a foreign-key reference to the user's
 * UserEntity. Every setter raises PropertyChanging before writing its field and PropertyChanged
 * after, and it does so only when the value actually differs. The UserEntity reference and the
 * UserId column are kept in step: assigning the reference rewrites the key and moves the row
 * between the users' child collections, while writing UserId directly is refused once a reference
 * has been loaded or assigned.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.UserMedicineSearchPreferences. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.UserMedicineSearchPreferences")]
    public partial class UserMedicineSearchPreferenceEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args instance with an empty property name serves every changing notification,
        /// so raising PropertyChanging allocates nothing; listeners learn only that this object is
        /// about to change, not which member.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _UserId;
        private bool _Medicine;
        private bool _Package;
        private bool _ActiveIngredient;
        private bool _Fest;
        private bool _InternalList;
        private bool _Preparation;
        private bool _SimpleSearch;
        private bool _SearchJHPrescribableOnly;
        /// <summary>
        /// Starts empty, and HasLoadedOrAssignedValue becomes true once LINQ to SQL loads the user
        /// or the UserEntity setter runs; from then on UserId can only change through that setter.
        /// </summary>
        private EntityRef<UserEntity> _UserEntity;

        public UserMedicineSearchPreferenceEntity()
        {
            this._UserEntity = default(EntityRef<UserEntity>);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get { return this._Id; }
            set
            {
                // Equal values return early, so rewriting the same Guid raises no notifications
                // and marks nothing as changed.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage = "_UserId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid UserId
        {
            get { return this._UserId; }
            set
            {
                if (this._UserId != value)
                {
                    // Once the user reference is loaded or assigned, changing the key alone would
                    // leave it disagreeing with UserEntity, so the setter throws; reassign
                    // UserEntity instead. Writing the same value still passes, since the equality
                    // check comes first.
                    if (this._UserEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    // Changing fires before the field write so listeners can still read the old
                    // value, and Changed fires after it with the property name.
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        /// <summary>
        /// This and the seven flag columns below share one pattern and are all false on a new
        /// instance until set or loaded.
        /// </summary>
        [Column(Storage = "_Medicine", DbType = "Bit NOT NULL")]
        public bool Medicine
        {
            get { return this._Medicine; }
            set
            {
                if (this._Medicine != value)
                {
                    this.SendPropertyChanging();
                    this._Medicine = value;
                    this.SendPropertyChanged("Medicine");
                }
            }
        }

        [Column(Storage = "_Package", DbType = "Bit NOT NULL")]
        public bool Package
        {
            get { return this._Package; }
            set
            {
                if (this._Package != value)
                {
                    this.SendPropertyChanging();
                    this._Package = value;
                    this.SendPropertyChanged("Package");
                }
            }
        }

        [Column(Storage = "_ActiveIngredient", DbType = "Bit NOT NULL")]
        public bool ActiveIngredient
        {
            get { return this._ActiveIngredient; }
            set
            {
                if (this._ActiveIngredient != value)
                {
                    this.SendPropertyChanging();
                    this._ActiveIngredient = value;
                    this.SendPropertyChanged("ActiveIngredient");
                }
            }
        }

        [Column(Storage = "_Fest", DbType = "Bit NOT NULL")]
        public bool Fest
        {
            get { return this._Fest; }
            set
            {
                if (this._Fest != value)
                {
                    this.SendPropertyChanging();
                    this._Fest = value;
                    this.SendPropertyChanged("Fest");
                }
            }
        }

        [Column(Storage = "_InternalList", DbType = "Bit NOT NULL")]
        public bool InternalList
        {
            get { return this._InternalList; }
            set
            {
                if (this._InternalList != value)
                {
                    this.SendPropertyChanging();
                    this._InternalList = value;
                    this.SendPropertyChanged("InternalList");
                }
            }
        }

        [Column(Storage = "_Preparation", DbType = "Bit NOT NULL")]
        public bool Preparation
        {
            get { return this._Preparation; }
            set
            {
                if (this._Preparation != value)
                {
                    this.SendPropertyChanging();
                    this._Preparation = value;
                    this.SendPropertyChanged("Preparation");
                }
            }
        }

        [Column(Storage = "_SimpleSearch", DbType = "Bit NOT NULL")]
        public bool SimpleSearch
        {
            get { return this._SimpleSearch; }
            set
            {
                if (this._SimpleSearch != value)
                {
                    this.SendPropertyChanging();
                    this._SimpleSearch = value;
                    this.SendPropertyChanged("SimpleSearch");
                }
            }
        }

        [Column(Storage = "_SearchJHPrescribableOnly", DbType = "Bit NOT NULL")]
        public bool SearchJHPrescribableOnly
        {
            get { return this._SearchJHPrescribableOnly; }
            set
            {
                if (this._SearchJHPrescribableOnly != value)
                {
                    this.SendPropertyChanging();
                    this._SearchJHPrescribableOnly = value;
                    this.SendPropertyChanged("SearchJHPrescribableOnly");
                }
            }
        }

        [Association(Name = "UserEntity_UserMedicineSearchPreferenceEntity", Storage = "_UserEntity", ThisKey = "UserId", OtherKey = "Id", IsForeignKey = true)]
        public UserEntity UserEntity
        {
            get { return this._UserEntity.Entity; }
            set
            {
                var previousValue = this._UserEntity.Entity;
                // The second clause lets a first assignment proceed even when it equals the
                // current value. On a fresh instance with UserId set to some Guid G, assigning
                // null finds previousValue null but nothing assigned yet, so it runs, records the
                // reference as assigned and resets UserId to Guid.Empty.
                if (previousValue != value || !this._UserEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before removal from the old user's collection,
                        // so if that removal calls back into this setter with null it finds
                        // previousValue null and the reference already assigned, and does nothing.
                        this._UserEntity.Entity = null;
                        previousValue.UserMedicineSearchPreferenceEntities.Remove(this);
                    }

                    this._UserEntity.Entity = value;
                    if (value != null)
                    {
                        value.UserMedicineSearchPreferenceEntities.Add(this);
                        // The field is written rather than the UserId property, whose setter would
                        // throw now that the reference is assigned; no separate UserId
                        // notification is raised, only the UserEntity one below.
                        this._UserId = value.Id;
                    }
                    else
                    {
                        // Detaching leaves the key as Guid.Empty rather than the old user's Id.
                        this._UserId = default(Guid);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }


        /// <summary>
        /// Every setter calls this before changing state; being virtual, a subclass can add to or
        /// replace the notification.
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
