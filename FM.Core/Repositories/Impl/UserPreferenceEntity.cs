/*
 * Stores one named preference value per user as a LINQ to SQL entity keyed on the pair of user Id
 * and preference Id, with a foreign-key reference to the owning UserEntity. Setters notify before
 * and after each real change. The UserEntity setter keeps the UserId key and the user's
 * UserPreferenceEntities collection in step, which is why UserId cannot be rewritten directly once
 * that reference is set.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.UserPreferences. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.UserPreferences")]
    public partial class UserPreferenceEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _UserId;
        private string _PreferenceId;
        private string _PreferenceValue;
        private EntityRef<UserEntity> _UserEntity;

        public UserPreferenceEntity()
        {
            this._UserEntity = default(EntityRef<UserEntity>);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Half of a composite key with PreferenceId, so the mapping identifies a row by the user
        /// and preference Id together.
        /// </summary>
        [Column(Storage = "_UserId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid UserId
        {
            get { return this._UserId; }
            set
            {
                if (this._UserId != value)
                {
                    // Throws after the user reference has been loaded or assigned, because the key
                    // would then disagree with UserEntity; a same-value write returns before
                    // reaching this check.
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

        /// <summary>
        /// Mapped as a non-nullable key column; string != compares text, so assigning an equal
        /// string raises no notifications.
        /// </summary>
        [Column(Storage = "_PreferenceId", DbType = "NVarChar(MAX)", IsPrimaryKey = true, CanBeNull = false)]
        public string PreferenceId
        {
            get { return this._PreferenceId; }
            set
            {
                if (this._PreferenceId != value)
                {
                    this.SendPropertyChanging();
                    this._PreferenceId = value;
                    this.SendPropertyChanged("PreferenceId");
                }
            }
        }

        /// <summary>
        /// Unlike the key, this column is mapped as nullable, so a preference row may carry no
        /// value.
        /// </summary>
        [Column(Storage = "_PreferenceValue", DbType = "NVarChar(MAX)")]
        public string PreferenceValue
        {
            get { return this._PreferenceValue; }
            set
            {
                if (this._PreferenceValue != value)
                {
                    this.SendPropertyChanging();
                    this._PreferenceValue = value;
                    this.SendPropertyChanged("PreferenceValue");
                }
            }
        }

        [Association(Name = "UserEntity_UserPreferenceEntity", Storage = "_UserEntity", ThisKey = "UserId", OtherKey = "Id", IsForeignKey = true)]
        public UserEntity UserEntity
        {
            get { return this._UserEntity.Entity; }
            set
            {
                var previousValue = this._UserEntity.Entity;
                // Also runs when nothing has been assigned yet, so assigning null on a fresh
                // instance still marks the reference assigned and clears UserId to Guid.Empty.
                if (previousValue != value || !this._UserEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before the Remove call so that a callback setting this property
                        // to null finds nothing left to detach.
                        this._UserEntity.Entity = null;
                        previousValue.UserPreferenceEntities.Remove(this);
                    }

                    this._UserEntity.Entity = value;
                    if (value != null)
                    {
                        value.UserPreferenceEntities.Add(this);
                        // Written through the field because the UserId setter would now throw;
                        // only the UserEntity change is announced.
                        this._UserId = value.Id;
                    }
                    else
                    {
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
