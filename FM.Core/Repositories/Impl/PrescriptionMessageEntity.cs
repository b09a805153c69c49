/*
 * Maps one received message row: its own key, the prescription key, a message document key, an
 * optional type text and a receive time, plus two links. PrescriptionEntity is the side that holds
 * a foreign key: setting it updates PrescriptionId and that prescription's collection of messages.
 * M8MessageDetail is a unique link whose key lives on the detail side, matched on this row's Id,
 * so setting it touches no key here and only sets the detail's back-reference. Every setter wraps
 * its write in a PropertyChanging and PropertyChanged pair for LINQ to SQL change tracking, and
 * raises nothing when the value is unchanged.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.PrescriptionMessages. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.PrescriptionMessages")]
    public partial class PrescriptionMessageEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared changing-args instance carries no property name, so listeners must not depend
        /// on it to tell which property is changing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _PrescriptionId;
        private Guid _MessageDocumentId;
        private string _MessageType;
        private DateTime _Received;
        private EntityRef<M8MessageDetail> _M8MessageDetail;
        private EntityRef<PrescriptionEntity> _PrescriptionEntity;

        public PrescriptionMessageEntity()
        {
            // Both links start empty, with nothing loaded or assigned. PrescriptionId stays
            // directly settable until the prescription link is filled.
            this._M8MessageDetail = default(EntityRef<M8MessageDetail>);
            this._PrescriptionEntity = default(EntityRef<PrescriptionEntity>);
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

        [Column(Storage = "_PrescriptionId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid PrescriptionId
        {
            get { return this._PrescriptionId; }
            set
            {
                if (this._PrescriptionId != value)
                {
                    // Once the prescription link is loaded or assigned, a direct key change would
                    // leave key and link out of step, so it throws before any state changes.
                    // Change the prescription through PrescriptionEntity instead.
                    if (this._PrescriptionEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._PrescriptionId = value;
                    this.SendPropertyChanged("PrescriptionId");
                }
            }
        }

        [Column(Storage = "_MessageDocumentId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid MessageDocumentId
        {
            get { return this._MessageDocumentId; }
            set
            {
                if (this._MessageDocumentId != value)
                {
                    this.SendPropertyChanging();
                    this._MessageDocumentId = value;
                    this.SendPropertyChanged("MessageDocumentId");
                }
            }
        }

        /// <summary>
        /// The column allows NULL, so MessageType may be null, and a change from null to text
        /// counts as a change.
        /// </summary>
        [Column(Storage = "_MessageType", DbType = "NVarChar(MAX)")]
        public string MessageType
        {
            get { return this._MessageType; }
            set
            {
                // String inequality compares contents, so assigning an equal but separate string
                // raises no events.
                if (this._MessageType != value)
                {
                    this.SendPropertyChanging();
                    this._MessageType = value;
                    this.SendPropertyChanged("MessageType");
                }
            }
        }

        [Column(Storage = "_Received", DbType = "DateTime NOT NULL")]
        public DateTime Received
        {
            get { return this._Received; }
            set
            {
                // DateTime equality compares ticks only, so a value that differs from the stored
                // one only in Kind counts as unchanged and raises no events.
                if (this._Received != value)
                {
                    this.SendPropertyChanging();
                    this._Received = value;
                    this.SendPropertyChanged("Received");
                }
            }
        }

        /// <summary>
        /// The detail row holds the PrescriptionMessageId key that points at this row's Id. The
        /// association is unique, so each message has at most one detail.
        /// </summary>
        [Association(Name = "PrescriptionMessageEntity_M8MessageDetail", Storage = "_M8MessageDetail", ThisKey = "Id", OtherKey = "PrescriptionMessageId", IsUnique = true, IsForeignKey = false)]
        public M8MessageDetail M8MessageDetail
        {
            get { return this._M8MessageDetail.Entity; }
            set
            {
                var previousValue = this._M8MessageDetail.Entity;
                // The second test lets the first assignment through even when it equals the
                // current null, so assigning null to a fresh object still marks the link as
                // assigned.
                if (previousValue != value || !this._M8MessageDetail.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The old detail is unlinked here first, and then its back-reference is
                        // cleared. Because this side is already null by then, the old detail no
                        // longer sees this message as its current partner.
                        this._M8MessageDetail.Entity = null;
                        previousValue.PrescriptionMessageEntity = null;
                    }

                    this._M8MessageDetail.Entity = value;
                    if (value != null)
                    {
                        // Only the detail's back-reference is set, with no key written on this
                        // side. Linking detail D therefore leaves this row's Id as it was and
                        // points D at this message.
                        value.PrescriptionMessageEntity = this;
                    }

                    this.SendPropertyChanged("M8MessageDetail");
                }
            }
        }

        [Association(Name = "PrescriptionEntity_PrescriptionMessageEntity", Storage = "_PrescriptionEntity", ThisKey = "PrescriptionId", OtherKey = "Id", IsForeignKey = true)]
        public PrescriptionEntity PrescriptionEntity
        {
            get { return this._PrescriptionEntity.Entity; }
            set
            {
                var previousValue = this._PrescriptionEntity.Entity;
                if (previousValue != value || !this._PrescriptionEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._PrescriptionEntity.Entity = null;
                        // The link is cleared before the old prescription's collection drops this
                        // message, so the reference is already null while that collection changes.
                        previousValue.PrescriptionMessageEntities.Remove(this);
                    }

                    this._PrescriptionEntity.Entity = value;
                    if (value != null)
                    {
                        value.PrescriptionMessageEntities.Add(this);
                        // The key is written to the field directly, skipping the PrescriptionId
                        // guard that would otherwise throw now that the link is assigned.
                        this._PrescriptionId = value.Id;
                    }
                    else
                    {
                        // Detaching resets PrescriptionId to the default Guid.
                        this._PrescriptionId = default(Guid);
                    }
                    this.SendPropertyChanged("PrescriptionEntity");
                }
            }
        }


        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the null-conditional call does nothing, so the object works
            // outside a DataContext.
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
