/*
 * Maps one row of the M25MessageItems table to a LINQ to SQL entity that belongs to a single
 * message through M25MessageId. That link is held both as the key and as an EntityRef. The
 * reference setter keeps the two in step and adds or removes this item in the message's
 * M25MessageItemEntities collection. Column setters write only when the value differs, raising
 * PropertyChanging first and PropertyChanged after.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.M25MessageItems. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.M25MessageItems")]
    public partial class M25MessageItemEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared nameless PropertyChanging argument, reused for every property so no allocation is
        /// made per change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _M25MessageId;
        private Guid _ItemId;
        private string _ItemReseptId;
        /// <summary>
        /// Its loaded or assigned state decides whether M25MessageId may still be written directly.
        /// </summary>
        private EntityRef<M25MessageEntity> _M25MessageEntity;

        public M25MessageItemEntity()
        {
            // A default EntityRef has neither loaded nor assigned a value, so M25MessageId stays
            // writable until the message is read or assigned.
            this._M25MessageEntity = default(EntityRef<M25MessageEntity>);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No IsDbGenerated flag, so the Guid held here is the key sent on insert; for a new
        /// instance it is Guid.Empty.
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
        /// NOT NULL key to the parent message; a new instance holds Guid.Empty until either the key
        /// or the reference is set.
        /// </summary>
        [Column(Storage = "_M25MessageId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid M25MessageId
        {
            get { return this._M25MessageId; }
            set
            {
                if (this._M25MessageId != value)
                {
                    // Keeps the key from drifting away from a loaded or assigned reference; once
                    // that happens, the parent must be changed through M25MessageEntity.
                    if (this._M25MessageEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._M25MessageId = value;
                    this.SendPropertyChanged("M25MessageId");
                }
            }
        }

        /// <summary>
        /// Plain Guid column with no association declared here, so nothing in this class keeps it
        /// in step with another entity.
        /// </summary>
        [Column(Storage = "_ItemId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid ItemId
        {
            get { return this._ItemId; }
            set
            {
                if (this._ItemId != value)
                {
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                }
            }
        }

        /// <summary>
        /// String != compares contents, so null and an empty string differ and a switch between
        /// them raises both events.
        /// </summary>
        [Column(Storage = "_ItemReseptId", DbType = "NVarChar(MAX)")]
        public string ItemReseptId
        {
            get { return this._ItemReseptId; }
            set
            {
                if (this._ItemReseptId != value)
                {
                    this.SendPropertyChanging();
                    this._ItemReseptId = value;
                    this.SendPropertyChanged("ItemReseptId");
                }
            }
        }

        [Association(Name = "M25MessageEntity_M25MessageItemEntity", Storage = "_M25MessageEntity", ThisKey = "M25MessageId", OtherKey = "Id", IsForeignKey = true)]
        public M25MessageEntity M25MessageEntity
        {
            get { return this._M25MessageEntity.Entity; }
            set
            {
                var previousValue = this._M25MessageEntity.Entity;
                // Also runs when the value is unchanged but the reference was never loaded or
                // assigned, so even assigning null marks it assigned and blocks later direct
                // writes to M25MessageId.
                if (previousValue != value || !this._M25MessageEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before the old message's collection changes, so
                        // a call back into this setter during the removal finds no previous
                        // message to remove again.
                        this._M25MessageEntity.Entity = null;
                        previousValue.M25MessageItemEntities.Remove(this);
                    }

                    this._M25MessageEntity.Entity = value;
                    if (value != null)
                    {
                        value.M25MessageItemEntities.Add(this);
                        // Writes the field, not the property, because the property's guard would
                        // throw now that the reference holds a value; no separate M25MessageId
                        // event is raised.
                        this._M25MessageId = value.Id;
                    }
                    else
                    {
                        // Clearing the message leaves Guid.Empty in a NOT NULL key column, and
                        // that is the key the row would be saved with unless another message is
                        // assigned.
                        this._M25MessageId = default(Guid);
                    }
                    this.SendPropertyChanged("M25MessageEntity");
                }
            }
        }


        /// <summary>
        /// Raised before a field changes so change tracking can capture the old value; it does
        /// nothing without subscribers.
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
