/*
 * Maps one row of the dbo.LibRemovals table to an object for LINQ to SQL, with a key, a user
 * foreign key, a timestamp, a comment and a one-to-many link to LibRemovalsListEntity rows. Each
 * property setter raises PropertyChanging before it writes and PropertyChanged after, and only
 * when the value differs. The UserEntity setter and the entity set's attach and detach callbacks
 * keep the object references and the Guid key columns in step on both sides of each link.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
    /// <summary>
    /// One instance per dbo.LibRemovals row; it is both the parent of list rows through Id and a
    /// child of a user through UserId.
    /// </summary>
    [Table(Name = "dbo.LibRemovals")]
    public class LibRemovalEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name, because every changing notification in
        /// this class carries no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private Guid _Id;

        private Guid _UserId;

        private DateTime _DateTime;

        private string _Comment;

        /// <summary>
        /// Child rows whose LibRemovalId equals this Id; the constructor wires it to the attach and
        /// detach callbacks below.
        /// </summary>
        private EntitySet<LibRemovalsListEntity> _LibRemovalsListEntities;

        /// <summary>
        /// Lazy reference to the owning user; it starts as default, so HasLoadedOrAssignedValue is
        /// false until loaded or set.
        /// </summary>
        private EntityRef<UserEntity> _UserEntity;

        public LibRemovalEntity()
        {
            // Adding a row to the set runs attach_LibRemovalsListEntities and removing one runs
            // detach_LibRemovalsListEntities, so the child's back reference follows the
            // collection.
            this._LibRemovalsListEntities = new EntitySet<LibRemovalsListEntity>(new Action<LibRemovalsListEntity>(this.attach_LibRemovalsListEntities), new Action<LibRemovalsListEntity>(this.detach_LibRemovalsListEntities));
            this._UserEntity = default(EntityRef<UserEntity>);
        }

        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Assigning an equal Guid raises no events, so it does not count as a change.
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
                    // Once a UserEntity is loaded or assigned, the key can only change through the
                    // UserEntity property; setting UserId directly then throws
                    // ForeignKeyReferenceAlreadyHasValueException.
                    if (this._UserEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateTime", DbType = "DateTime NOT NULL")]
        public DateTime DateTime
        {
            get
            {
                return this._DateTime;
            }
            set
            {
                if ((this._DateTime != value))
                {
                    this.SendPropertyChanging();
                    this._DateTime = value;
                    this.SendPropertyChanged("DateTime");
                }
            }
        }

        /// <summary>
        /// Stored as NVarChar(255) NOT NULL, and CanBeNull false marks null as invalid for this
        /// column.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Comment", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if ((this._Comment != value))
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        [System.Data.Linq.Mapping.AssociationAttribute(Name = "LibRemovalEntity_LibRemovalsListEntity", Storage = "_LibRemovalsListEntities", ThisKey = "Id", OtherKey = "LibRemovalId")]
        public EntitySet<LibRemovalsListEntity> LibRemovalsListEntities
        {
            get
            {
                return this._LibRemovalsListEntities;
            }
            set
            {
                // Assign replaces the set's contents with the given items rather than swapping the
                // set object, so the callbacks wired in the constructor stay in place.
                this._LibRemovalsListEntities.Assign(value);
            }
        }

        [System.Data.Linq.Mapping.AssociationAttribute(Name = "UserEntity_LibRemovalEntity", Storage = "_UserEntity", ThisKey = "UserId", OtherKey = "Id", IsForeignKey = true)]
        public UserEntity UserEntity
        {
            get
            {
                return this._UserEntity.Entity;
            }
            set
            {
                UserEntity previousValue = this._UserEntity.Entity;
                // The setter also runs when the new value equals the old one but the reference was
                // never loaded, so assigning null marks the reference as assigned.
                if (((previousValue != value)
                            || (this._UserEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old user is unlinked first; clearing the reference before Remove keeps
                    // this row from pointing at a user that no longer lists it.
                    if ((previousValue != null))
                    {
                        this._UserEntity.Entity = null;
                        previousValue.LibRemovalEntities.Remove(this);
                    }
                    this._UserEntity.Entity = value;
                    if ((value != null))
                    {
                        value.LibRemovalEntities.Add(this);
                        // The key field is written directly rather than through UserId, so no
                        // separate UserId event fires; for a user with Id G, UserId becomes G.
                        this._UserId = value.Id;
                    }
                    else
                    {
                        // With no user, UserId falls back to Guid.Empty, which the NOT NULL column
                        // still accepts as a value.
                        this._UserId = default(Guid);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each write, so listeners still see the old value when it arrives.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the entity set on add; setting the child's LibRemovalEntity also sets its
        /// LibRemovalId to this Id.
        /// </summary>
        private void attach_LibRemovalsListEntities(LibRemovalsListEntity entity)
        {
            this.SendPropertyChanging();
            entity.LibRemovalEntity = this;
        }

        /// <summary>
        /// Called by the entity set on remove; clearing the child's reference resets its
        /// LibRemovalId to Guid.Empty.
        /// </summary>
        private void detach_LibRemovalsListEntities(LibRemovalsListEntity entity)
        {
            this.SendPropertyChanging();
            entity.LibRemovalEntity = null;
        }
    }
}
