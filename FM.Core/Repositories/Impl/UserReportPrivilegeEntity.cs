/*
 * Links one user to one predefined report as a LINQ to SQL row whose composite key is the two
 * foreign keys, UserId and PredefinedReportId. Each key has a matching EntityRef. Each reference
 * setter detaches the row from the old parent's UserReportPrivilegeEntities, attaches it to the
 * new parent's collection and copies the new parent's Id into its key field. Writing either key
 * directly throws once its own reference is loaded or assigned. The two references are
 * independent, so setting one never touches the other key.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.UserReportPrivileges. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.UserReportPrivileges")]
    public partial class UserReportPrivilegeEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _UserId;
        private Guid _PredefinedReportId;
        /// <summary>
        /// Both references start empty, leaving both key properties settable until a parent is
        /// loaded or assigned.
        /// </summary>
        private EntityRef<PredefinedReportEntity> _PredefinedReportEntity;
        private EntityRef<UserEntity> _UserEntity;

        public UserReportPrivilegeEntity()
        {
            this._PredefinedReportEntity = default(EntityRef<PredefinedReportEntity>);
            this._UserEntity = default(EntityRef<UserEntity>);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        [Column(Storage = "_UserId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid UserId
        {
            get { return this._UserId; }
            set
            {
                if (this._UserId != value)
                {
                    // Only the user reference guards this key; a loaded or assigned report does
                    // not block changing UserId.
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

        [Column(Storage = "_PredefinedReportId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid PredefinedReportId
        {
            get { return this._PredefinedReportId; }
            set
            {
                if (this._PredefinedReportId != value)
                {
                    // Same guard for the report key: once PredefinedReportEntity is loaded or
                    // assigned, change the report through that property instead.
                    if (this._PredefinedReportEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._PredefinedReportId = value;
                    this.SendPropertyChanged("PredefinedReportId");
                }
            }
        }

        [Association(Name = "PredefinedReportEntity_UserReportPrivilegeEntity", Storage = "_PredefinedReportEntity", ThisKey = "PredefinedReportId", OtherKey = "Id", IsForeignKey = true)]
        public PredefinedReportEntity PredefinedReportEntity
        {
            get { return this._PredefinedReportEntity.Entity; }
            set
            {
                var previousValue = this._PredefinedReportEntity.Entity;
                // Proceeds on an unchanged value only while nothing is assigned, so the first
                // assignment always records the reference, even a null one.
                if (previousValue != value || !this._PredefinedReportEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing first means a callback from the collection's Remove that sets
                        // this property to null finds previousValue null and does nothing.
                        this._PredefinedReportEntity.Entity = null;
                        previousValue.UserReportPrivilegeEntities.Remove(this);
                    }

                    this._PredefinedReportEntity.Entity = value;
                    if (value != null)
                    {
                        value.UserReportPrivilegeEntities.Add(this);
                        // Example: assigning a report whose Id is R adds this row to that report's
                        // collection and sets PredefinedReportId to R while UserId keeps its
                        // value. The field is used because the property setter would throw here.
                        this._PredefinedReportId = value.Id;
                    }
                    else
                    {
                        // Detaching resets only the report half of the key to Guid.Empty.
                        this._PredefinedReportId = default(Guid);
                    }
                    this.SendPropertyChanged("PredefinedReportEntity");
                }
            }
        }

        [Association(Name = "UserEntity_UserReportPrivilegeEntity", Storage = "_UserEntity", ThisKey = "UserId", OtherKey = "Id", IsForeignKey = true)]
        public UserEntity UserEntity
        {
            get { return this._UserEntity.Entity; }
            set
            {
                var previousValue = this._UserEntity.Entity;
                // Mirrors the report association: the user side follows the same order of
                // clearing, removing, attaching and copying the key.
                if (previousValue != value || !this._UserEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._UserEntity.Entity = null;
                        previousValue.UserReportPrivilegeEntities.Remove(this);
                    }

                    this._UserEntity.Entity = value;
                    if (value != null)
                    {
                        value.UserReportPrivilegeEntities.Add(this);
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
