/*
 * LINQ to SQL entity for a row in dbo.M96SessionMessageDeliveries, keyed by SessionId,
 * M1DocumentId and M6DocumentId together. The first two key columns also form the foreign key to
 * an M96SessionMessageEntity, which is held in an EntityRef and kept in step with the parent's
 * M96SessionMessageDeliveryEntities collection. Every setter raises PropertyChanging before the
 * write and PropertyChanged after it, so a DataContext tracking the object can record the change.
 * Partial hook methods let another part of the class react to creation and to each key change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics.CodeAnalysis;

namespace FM.Core.Repositories.Impl
{
    [Table(Name = "dbo.M96SessionMessageDeliveries")]
    public partial class M96SessionMessageDeliveryEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance with an empty property name is reused for every
        /// PropertyChanging event, so listeners learn that the object is about to change but not
        /// which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _SessionId;

        private System.Guid _M1DocumentId;

        private System.Guid _M6DocumentId;

        /// <summary>
        /// A default EntityRef reports HasLoadedOrAssignedValue as false until the parent is loaded
        /// or assigned; the key setters and the association setter both depend on that flag.
        /// </summary>
        private EntityRef<M96SessionMessageEntity> _M96SessionMessageEntity;

        #region Constructors

        public M96SessionMessageDeliveryEntity()
        {
            _M96SessionMessageEntity = default(EntityRef<M96SessionMessageEntity>);
            // Runs the OnCreated partial hook last, after the fields are set up; without an
            // implementing declaration the call does nothing.
            OnCreated();
        }

        #endregion

        #region Properties

        [Column(Storage = "_SessionId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid SessionId
        {
            get
            {
                return _SessionId;
            }
            set
            {
                // Assigning the value already held raises no events and runs no hooks.
                if ((_SessionId != value))
                {
                    // Once the parent is loaded or assigned, this foreign key part can no longer
                    // be set directly and the setter throws; change it by assigning the
                    // M96SessionMessageEntity property instead.
                    if (_M96SessionMessageEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnSessionIdChanging(value);
                    this.SendPropertyChanging();
                    _SessionId = value;
                    this.SendPropertyChanged("SessionId");
                    this.OnSessionIdChanged();
                }
            }
        }

        [Column(Storage = "_M1DocumentId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid M1DocumentId
        {
            get
            {
                return _M1DocumentId;
            }
            set
            {
                if ((_M1DocumentId != value))
                {
                    if (_M96SessionMessageEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnM1DocumentIdChanging(value);
                    this.SendPropertyChanging();
                    _M1DocumentId = value;
                    this.SendPropertyChanged("M1DocumentId");
                    this.OnM1DocumentIdChanged();
                }
            }
        }

        [Column(Storage = "_M6DocumentId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid M6DocumentId
        {
            get
            {
                return _M6DocumentId;
            }
            set
            {
                // M6DocumentId is a key column but not part of the foreign key, so unlike the
                // other two setters it has no guard on the parent reference.
                if ((_M6DocumentId != value))
                {
                    this.OnM6DocumentIdChanging(value);
                    this.SendPropertyChanging();
                    _M6DocumentId = value;
                    this.SendPropertyChanged("M6DocumentId");
                    this.OnM6DocumentIdChanged();
                }
            }
        }

        /// <summary>
        /// The parent is matched on SessionId and M1DocumentId. With DeleteOnNull set, setting this
        /// property to null marks this row for deletion when changes are submitted, rather than
        /// leaving an orphan.
        /// </summary>
        [Association(Name = "M96SessionMessageEntity_M96SessionMessageDeliveryEntity", Storage = "_M96SessionMessageEntity", ThisKey = "SessionId,M1DocumentId", OtherKey = "SessionId,M1DocumentId", IsForeignKey = true, DeleteRule = "CASCADE", DeleteOnNull = true)]
        public M96SessionMessageEntity M96SessionMessageEntity
        {
            get
            {
                return _M96SessionMessageEntity.Entity;
            }
            set
            {
                M96SessionMessageEntity previousValue = _M96SessionMessageEntity.Entity;
                // The second condition lets the first assignment go through even when it equals
                // the current value, for example null on a fresh object, so the reference becomes
                // marked as assigned.
                if (((previousValue != value)
                            || (_M96SessionMessageEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the row leaves the old parent's
                        // collection, so that no code reached from that Remove still sees the old
                        // parent as current.
                        _M96SessionMessageEntity.Entity = null;
                        previousValue.M96SessionMessageDeliveryEntities.Remove(this);
                    }
                    _M96SessionMessageEntity.Entity = value;
                    if ((value != null))
                    {
                        value.M96SessionMessageDeliveryEntities.Add(this);
                        // The key values are copied into the backing fields, bypassing the
                        // SessionId and M1DocumentId setters, so their guard, hooks and change
                        // events do not run.
                        _SessionId = value.SessionId;
                        _M1DocumentId = value.M1DocumentId;
                    }
                    else
                    {
                        // Detaching from the parent resets both foreign key parts to Guid.Empty.
                        _SessionId = default(System.Guid);
                        _M1DocumentId = default(System.Guid);
                    }
                    this.SendPropertyChanged("M96SessionMessageEntity");
                }
            }
        }

        #endregion

        #region Notify property changing support

        public event PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        #endregion

        #region Notify property changed support

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Change detection support

        #region Change detection methods

        /// <summary>
        /// These partial hooks do nothing unless another part of the class implements them; the
        /// Changing hooks receive the new value before it is stored.
        /// </summary>
        partial void OnCreated();
        partial void OnSessionIdChanging(System.Guid value);
        partial void OnSessionIdChanged();
        partial void OnM1DocumentIdChanging(System.Guid value);
        partial void OnM1DocumentIdChanged();
        partial void OnM6DocumentIdChanging(System.Guid value);
        partial void OnM6DocumentIdChanged();
        #endregion

        #endregion
    }
}
