/*
 * Maps one certificate row that belongs to a user, and keeps two views of that link in step: the
 * UserId key column and the UserEntity reference held in an EntityRef. The key may be set directly
 * only while no user object has been loaded or assigned; after that the reference setter owns it.
 * That setter moves the certificate between users' UserCertificateEntities sets and copies the
 * user's Id into the key. The user's attach and detach callbacks call back into that setter, and
 * its order of steps makes such re-entry find nothing to change.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.UserCertificates. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.UserCertificates")]
    public partial class UserCertificateEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _UserId;
        private string _Thumbprint;
        private string _SubjectName;
        private DateTime _ValidFrom;
        private DateTime _ValidTo;
        /// <summary>
        /// Starts with no loaded or assigned value; HasLoadedOrAssignedValue turns true once LINQ
        /// to SQL loads the user or the UserEntity setter runs.
        /// </summary>
        private EntityRef<UserEntity> _UserEntity;

        public UserCertificateEntity()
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
                    // Once a user object is attached, changing only the key would leave key and
                    // reference pointing at different users. The change is refused here and must
                    // go through UserEntity instead.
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

        [Column(Storage = "_Thumbprint", DbType = "NVarChar(MAX)")]
        public string Thumbprint
        {
            get { return this._Thumbprint; }
            set
            {
                if (this._Thumbprint != value)
                {
                    this.SendPropertyChanging();
                    this._Thumbprint = value;
                    this.SendPropertyChanged("Thumbprint");
                }
            }
        }

        [Column(Storage = "_SubjectName", DbType = "NVarChar(MAX)")]
        public string SubjectName
        {
            get { return this._SubjectName; }
            set
            {
                if (this._SubjectName != value)
                {
                    this.SendPropertyChanging();
                    this._SubjectName = value;
                    this.SendPropertyChanged("SubjectName");
                }
            }
        }

        [Column(Storage = "_ValidFrom", DbType = "DateTime NOT NULL")]
        public DateTime ValidFrom
        {
            get { return this._ValidFrom; }
            set
            {
                if (this._ValidFrom != value)
                {
                    this.SendPropertyChanging();
                    this._ValidFrom = value;
                    this.SendPropertyChanged("ValidFrom");
                }
            }
        }

        [Column(Storage = "_ValidTo", DbType = "DateTime NOT NULL")]
        public DateTime ValidTo
        {
            get { return this._ValidTo; }
            set
            {
                if (this._ValidTo != value)
                {
                    this.SendPropertyChanging();
                    this._ValidTo = value;
                    this.SendPropertyChanged("ValidTo");
                }
            }
        }

        [Association(Name = "UserEntity_UserCertificateEntity", Storage = "_UserEntity", ThisKey = "UserId", OtherKey = "Id", IsForeignKey = true)]
        public UserEntity UserEntity
        {
            get { return this._UserEntity.Entity; }
            set
            {
                var previousValue = this._UserEntity.Entity;
                // Also runs when value equals the current one but nothing was assigned yet, for
                // example assigning null on a fresh entity. That marks the reference as assigned
                // and from then on blocks direct UserId changes.
                if (previousValue != value || !this._UserEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before Remove because the old user's detach callback assigns
                        // null to this property again. With the reference already null, that
                        // nested call sees no change and returns.
                        this._UserEntity.Entity = null;
                        previousValue.UserCertificateEntities.Remove(this);
                    }

                    // Stored before Add for the same reason: the new user's attach callback
                    // assigns this property to that user, which now matches and does nothing.
                    this._UserEntity.Entity = value;
                    if (value != null)
                    {
                        value.UserCertificateEntities.Add(this);
                        // Written to the field, not the UserId property, because the property
                        // would throw now that the reference holds a value.
                        this._UserId = value.Id;
                    }
                    else
                    {
                        // Clearing the user leaves the key at Guid.Empty, since the field is a
                        // non-nullable Guid.
                        this._UserId = default(Guid);
                    }
                    // Only UserEntity is announced; the key changed above without a
                    // PropertyChanged of its own.
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }


        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// A new PropertyChangedEventArgs per call, raised only after the field has been stored.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
