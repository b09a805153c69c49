/*
 * Maps one row that pairs a user with a WarningId string. It links to its user both by the UserId
 * key and by a UserEntity reference, and keeps the two in agreement. Direct key changes are
 * allowed only until a user object is loaded or assigned. After that, the reference setter moves
 * the row between users' UserDiscardedWarningEntities sets and copies the user's Id into the key.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.UserDiscardedWarnings. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.UserDiscardedWarnings")]
    public partial class UserDiscardedWarningEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _UserId;
        /// <summary>
        /// Free-text and nullable; the setter compares strings by value, so null and an empty
        /// string count as different.
        /// </summary>
        private string _WarningId;
        private EntityRef<UserEntity> _UserEntity;

        public UserDiscardedWarningEntity()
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
                    // Refuses a key change once the reference is loaded or assigned, because the
                    // two would then disagree; change the user through UserEntity.
                    if (this._UserEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        [Column(Storage = "_WarningId", DbType = "NVarChar(MAX)")]
        public string WarningId
        {
            get { return this._WarningId; }
            set
            {
                if (this._WarningId != value)
                {
                    this.SendPropertyChanging();
                    this._WarningId = value;
                    this.SendPropertyChanged("WarningId");
                }
            }
        }

        [Association(Name = "UserEntity_UserDiscardedWarningEntity", Storage = "_UserEntity", ThisKey = "UserId", OtherKey = "Id", IsForeignKey = true)]
        public UserEntity UserEntity
        {
            get { return this._UserEntity.Entity; }
            set
            {
                var previousValue = this._UserEntity.Entity;
                // Runs on a real change, or on the first assignment even of null, which marks the
                // reference as assigned.
                if (previousValue != value || !this._UserEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Nulling the reference before Remove lets the detach callback's nested
                        // assignment of null find nothing to do.
                        this._UserEntity.Entity = null;
                        previousValue.UserDiscardedWarningEntities.Remove(this);
                    }

                    // Set before Add, so the attach callback's nested assignment of the same user
                    // is a no-op.
                    this._UserEntity.Entity = value;
                    if (value != null)
                    {
                        value.UserDiscardedWarningEntities.Add(this);
                        // The field write bypasses the UserId setter, which would throw at this
                        // point.
                        this._UserId = value.Id;
                    }
                    else
                    {
                        // Removing the user leaves the key at Guid.Empty.
                        this._UserId = default(Guid);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }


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
