/*
 * Maps three related database tables to change-tracked objects: sessions, messages within a
 * session, and per-message delivery summaries. A message is keyed by the pair (SessionId,
 * M1DocumentId). A summary points at its message through that same pair, and a message points at
 * its session through SessionId. Every property setter raises PropertyChanging before the stored
 * field changes and PropertyChanged after it, so a LINQ to SQL DataContext can record the original
 * values. The reference setters and the EntitySet attach/detach callbacks call into each other so
 * that both ends of a relation, and the copied key fields, stay consistent whichever side the
 * caller edits.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    /// <summary>
    /// Holds one delivery summary row, identified by its own Id and linked to a message by
    /// (SessionId, M1DocumentId); the link carries a foreign key with DeleteOnNull, so detaching
    /// the message marks this row for deletion.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.M96SessionDeliverySummaries")]
    public class M96SessionDeliverySummaryEntity
        : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Primary key of the summary row; unlike the two link keys below, no reference guards it,
        /// so it can be changed freely before insert.
        /// </summary>
        private global::System.Guid _Id;

        /// <summary>
        /// Together with _M1DocumentId this is the foreign key to the message; the message
        /// reference setter writes both fields directly.
        /// </summary>
        private global::System.Guid _SessionId;

        private global::System.Guid _M1DocumentId;

        private string _Varenr;

        private string _Name;

        /// <summary>
        /// Decimal(18,5) holds up to 13 digits before the point and 5 after, for example
        /// 1234.56789.
        /// </summary>
        private global::System.Nullable<decimal> _PackageSizeValue;

        private string _PackageSizeUnit;

        /// <summary>
        /// Decimal(9,2) holds up to 7 digits before the point and 2 after, so the largest value is
        /// 9999999.99; the same range applies to _DeliveredPackagesLast.
        /// </summary>
        private global::System.Nullable<decimal> _DeliveredPackagesTotal;

        private global::System.Nullable<decimal> _DeliveredPackagesLast;

        private global::System.Nullable<global::System.DateTime> _TimeOfLastDelivery;

        private global::System.Nullable<global::System.DateTime> _GenDate;

        /// <summary>
        /// Lazily holds the parent message; while it is still default, HasLoadedOrAssignedValue is
        /// false, and that is what lets the key setters change SessionId and M1DocumentId.
        /// </summary>
        private global::System.Data.Linq.EntityRef<M96SessionMessageEntity> _M96SessionMessageEntity;

        public M96SessionDeliverySummaryEntity()
        {
            // An explicit default leaves the reference empty and unloaded, so a new summary starts
            // with its key fields writable.
            this._M96SessionMessageEntity = default(global::System.Data.Linq.EntityRef<M96SessionMessageEntity>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Assigning an equal Guid does nothing, so the DataContext sees no change and no
                // events fire.
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SessionId", DbType = "UniqueIdentifier NOT NULL")]
        public global::System.Guid SessionId
        {
            get
            {
                return this._SessionId;
            }
            set
            {
                if ((this._SessionId != value))
                {
                    // Once the message reference has been loaded or assigned, SessionId must come
                    // from that reference, so changing it directly throws instead of letting the
                    // key and the reference disagree.
                    if (this._M96SessionMessageEntity.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SessionId = value;
                    this.SendPropertyChanged("SessionId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_M1DocumentId", DbType = "UniqueIdentifier NOT NULL")]
        public global::System.Guid M1DocumentId
        {
            get
            {
                return this._M1DocumentId;
            }
            set
            {
                if ((this._M1DocumentId != value))
                {
                    // The same guard as for SessionId, because M1DocumentId is the second half of
                    // the composite link to the message.
                    if (this._M96SessionMessageEntity.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._M1DocumentId = value;
                    this.SendPropertyChanged("M1DocumentId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Varenr", DbType = "NVarChar(255)")]
        public string Varenr
        {
            get
            {
                return this._Varenr;
            }
            set
            {
                if ((this._Varenr != value))
                {
                    this.SendPropertyChanging();
                    this._Varenr = value;
                    this.SendPropertyChanged("Varenr");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Name", DbType = "NVarChar(255)")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackageSizeValue", DbType = "Decimal(18,5)")]
        public global::System.Nullable<decimal> PackageSizeValue
        {
            get
            {
                return this._PackageSizeValue;
            }
            set
            {
                // The lifted != on nullable decimals treats null and null as equal but null and 0
                // as different, so moving from null to 0 raises both events.
                if ((this._PackageSizeValue != value))
                {
                    this.SendPropertyChanging();
                    this._PackageSizeValue = value;
                    this.SendPropertyChanged("PackageSizeValue");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackageSizeUnit", DbType = "NVarChar(20)")]
        public string PackageSizeUnit
        {
            get
            {
                return this._PackageSizeUnit;
            }
            set
            {
                if ((this._PackageSizeUnit != value))
                {
                    this.SendPropertyChanging();
                    this._PackageSizeUnit = value;
                    this.SendPropertyChanged("PackageSizeUnit");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeliveredPackagesTotal", DbType = "Decimal(9,2)")]
        public global::System.Nullable<decimal> DeliveredPackagesTotal
        {
            get
            {
                return this._DeliveredPackagesTotal;
            }
            set
            {
                if ((this._DeliveredPackagesTotal != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveredPackagesTotal = value;
                    this.SendPropertyChanged("DeliveredPackagesTotal");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeliveredPackagesLast", DbType = "Decimal(9,2)")]
        public global::System.Nullable<decimal> DeliveredPackagesLast
        {
            get
            {
                return this._DeliveredPackagesLast;
            }
            set
            {
                if ((this._DeliveredPackagesLast != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveredPackagesLast = value;
                    this.SendPropertyChanged("DeliveredPackagesLast");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeOfLastDelivery", DbType = "DateTime")]
        public global::System.Nullable<global::System.DateTime> TimeOfLastDelivery
        {
            get
            {
                return this._TimeOfLastDelivery;
            }
            set
            {
                if ((this._TimeOfLastDelivery != value))
                {
                    this.SendPropertyChanging();
                    this._TimeOfLastDelivery = value;
                    this.SendPropertyChanged("TimeOfLastDelivery");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GenDate", DbType = "DateTime")]
        public global::System.Nullable<global::System.DateTime> GenDate
        {
            get
            {
                return this._GenDate;
            }
            set
            {
                if ((this._GenDate != value))
                {
                    this.SendPropertyChanging();
                    this._GenDate = value;
                    this.SendPropertyChanged("GenDate");
                }
            }
        }

        /// <summary>
        /// Keeps the link symmetric: the summary leaves the old message's collection, joins the new
        /// one, and copies the message's two key values. Those values go straight into the fields
        /// because the key setters would throw once the reference is assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "M96SessionMessageEntity_M96SessionDeliverySummaryEntity", Storage = "_M96SessionMessageEntity", ThisKey = "SessionId,M1DocumentId", OtherKey = "SessionId,M1DocumentId", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public M96SessionMessageEntity M96SessionMessageEntity
        {
            get
            {
                return this._M96SessionMessageEntity.Entity;
            }
            set
            {
                // Reading Entity on an EntityRef can trigger its deferred load, so the previous
                // parent is the stored one even if it was never touched before.
                M96SessionMessageEntity previousValue = this._M96SessionMessageEntity.Entity;
                // The second test makes even a same-value assignment, such as null onto a
                // never-loaded reference, run once, so the reference becomes marked as assigned
                // and the keys are reset.
                if (((previousValue != value)
                            || (this._M96SessionMessageEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove, so the detach callback that
                        // Remove triggers sets it to null again, finds nothing to change, and
                        // stops instead of recursing.
                        this._M96SessionMessageEntity.Entity = null;
                        previousValue.M96SessionDeliverySummaryEntities.Remove(this);
                    }
                    // The new parent is stored before Add, so the attach callback that Add
                    // triggers finds this reference already pointing at the new parent and skips
                    // the body.
                    this._M96SessionMessageEntity.Entity = value;
                    if ((value != null))
                    {
                        value.M96SessionDeliverySummaryEntities.Add(this);
                        // Copying both halves of the key keeps the stored foreign key equal to the
                        // new parent's primary key; for example, a parent (S1, D1) makes this row
                        // (S1, D1).
                        this._SessionId = value.SessionId;
                        this._M1DocumentId = value.M1DocumentId;
                    }
                    else
                    {
                        // With no parent, both link keys become Guid.Empty; because of
                        // DeleteOnNull, the DataContext deletes this summary on the next submit
                        // rather than saving it with empty keys.
                        this._SessionId = default(global::System.Guid);
                        this._M1DocumentId = default(global::System.Guid);
                    }
                    this.SendPropertyChanged("M96SessionMessageEntity");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // One shared empty-name argument object is passed, so listeners learn that a
                // change is coming but not which property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, each changed event carries the property's name in a
                // new argument object.
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Static and shared by every instance of the class, which is possible because it carries
        /// no per-call data.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }

    /// <summary>
    /// Holds one message of a session, with a composite primary key (SessionId, M1DocumentId). It
    /// owns two child collections and one parent reference, and it is deleted when detached from
    /// its session because that reference uses DeleteOnNull.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.M96SessionMessages")]
    public class M96SessionMessageEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private global::System.Guid _SessionId;
        
        private global::System.Guid _M1DocumentId;
        
        /// <summary>
        /// NVarChar(20) NOT NULL with CanBeNull=false marks this column as required in the mapping;
        /// the setter itself only compares and stores the value.
        /// </summary>
        private string _ReseptStatus;
        
        private bool _OnlyInRf;
        
        private bool _FromM96;
        
        private global::System.Nullable<bool> _TilbakekallingStatus;

        /// <summary>
        /// Each EntitySet is built with attach and detach callbacks, so adding or removing a child
        /// also rewrites that child's back-reference.
        /// </summary>
        private global::System.Data.Linq.EntitySet<M96SessionMessageDeliveryEntity> _M96SessionMessageDeliveryEntities;

        private global::System.Data.Linq.EntitySet<M96SessionDeliverySummaryEntity> _M96SessionDeliverySummaryEntities;

        private global::System.Data.Linq.EntityRef<M96SessionEntity> _M96SessionEntity;

        /// <summary>
        /// The collections must be created here with their callbacks, because the Add and Remove
        /// calls in the children's reference setters rely on them.
        /// </summary>
        public M96SessionMessageEntity()
        {
            this._M96SessionMessageDeliveryEntities = new EntitySet<M96SessionMessageDeliveryEntity>(new Action<M96SessionMessageDeliveryEntity>(this.attach_M96SessionMessageDeliveryEntities), new Action<M96SessionMessageDeliveryEntity>(this.detach_M96SessionMessageDeliveryEntities));
            this._M96SessionDeliverySummaryEntities = new EntitySet<M96SessionDeliverySummaryEntity>(new Action<M96SessionDeliverySummaryEntity>(this.attach_M96SessionDeliverySummaryEntities), new Action<M96SessionDeliverySummaryEntity>(this.detach_M96SessionDeliverySummaryEntities));
            this._M96SessionEntity = default(EntityRef<M96SessionEntity>);
        }
        
        [Column(Storage="_SessionId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public global::System.Guid SessionId
        {
            get
            {
                return this._SessionId;
            }
            set
            {
                if ((this._SessionId != value))
                {
                    // SessionId is both part of this row's primary key and the foreign key to the
                    // session, so it is locked once the session reference is loaded or assigned.
                    if (this._M96SessionEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SessionId = value;
                    this.SendPropertyChanged("SessionId");
                }
            }
        }
        
        [Column(Storage="_M1DocumentId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public global::System.Guid M1DocumentId
        {
            get
            {
                return this._M1DocumentId;
            }
            set
            {
                // No reference guard here, because M1DocumentId takes no part in the link to the
                // session.
                if ((this._M1DocumentId != value))
                {
                    this.SendPropertyChanging();
                    this._M1DocumentId = value;
                    this.SendPropertyChanged("M1DocumentId");
                }
            }
        }
        
        [Column(Storage="_ReseptStatus", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        public string ReseptStatus
        {
            get
            {
                return this._ReseptStatus;
            }
            set
            {
                if ((this._ReseptStatus != value))
                {
                    this.SendPropertyChanging();
                    this._ReseptStatus = value;
                    this.SendPropertyChanged("ReseptStatus");
                }
            }
        }
        
        [Column(Storage="_OnlyInRf", DbType="Bit NOT NULL")]
        public bool OnlyInRf
        {
            get
            {
                return this._OnlyInRf;
            }
            set
            {
                if ((this._OnlyInRf != value))
                {
                    this.SendPropertyChanging();
                    this._OnlyInRf = value;
                    this.SendPropertyChanged("OnlyInRf");
                }
            }
        }
        
        [Column(Storage="_FromM96", DbType="Bit NOT NULL")]
        public bool FromM96
        {
            get
            {
                return this._FromM96;
            }
            set
            {
                if ((this._FromM96 != value))
                {
                    this.SendPropertyChanging();
                    this._FromM96 = value;
                    this.SendPropertyChanged("FromM96");
                }
            }
        }
        
        [Column(Storage="_TilbakekallingStatus", DbType="Bit")]
        public global::System.Nullable<bool> TilbakekallingStatus
        {
            get
            {
                return this._TilbakekallingStatus;
            }
            set
            {
                if ((this._TilbakekallingStatus != value))
                {
                    this.SendPropertyChanging();
                    this._TilbakekallingStatus = value;
                    this.SendPropertyChanged("TilbakekallingStatus");
                }
            }
        }
        
        [Association(Name="M96SessionMessageEntity_M96SessionMessageDeliveryEntity", Storage="_M96SessionMessageDeliveryEntities", ThisKey="SessionId,M1DocumentId", OtherKey="SessionId,M1DocumentId")]
        public EntitySet<M96SessionMessageDeliveryEntity> M96SessionMessageDeliveryEntities
        {
            get
            {
                return this._M96SessionMessageDeliveryEntities;
            }
            set
            {
                // Assign replaces the whole contents, which runs the detach callback for each
                // removed child and the attach callback for each added one.
                this._M96SessionMessageDeliveryEntities.Assign(value);
            }
        }
        
        [Association(Name="M96SessionMessageEntity_M96SessionDeliverySummaryEntity", Storage="_M96SessionDeliverySummaryEntities", ThisKey="SessionId,M1DocumentId", OtherKey="SessionId,M1DocumentId")]
        public EntitySet<M96SessionDeliverySummaryEntity> M96SessionDeliverySummaryEntities
        {
            get
            {
                return this._M96SessionDeliverySummaryEntities;
            }
            set
            {
                this._M96SessionDeliverySummaryEntities.Assign(value);
            }
        }
        
        /// <summary>
        /// The parent link keys on SessionId against the session's SessionID. Setting it copies the
        /// session's id into this row's primary-key field, and setting null resets that field to
        /// Guid.Empty and marks the message for deletion on submit.
        /// </summary>
        [Association(Name="M96SessionEntity_M96SessionMessageEntity", Storage="_M96SessionEntity", ThisKey="SessionId", OtherKey="SessionID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public M96SessionEntity M96SessionEntity
        {
            get
            {
                return this._M96SessionEntity.Entity;
            }
            set
            {
                // As in the summary class, the old reference is cleared before Remove and the new
                // one is set before Add, so the callbacks' re-entrant calls find the reference
                // already matching.
                M96SessionEntity previousValue = this._M96SessionEntity.Entity;
                if (((previousValue != value) 
                            || (this._M96SessionEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._M96SessionEntity.Entity = null;
                        previousValue.M96SessionMessageEntities.Remove(this);
                    }
                    this._M96SessionEntity.Entity = value;
                    if ((value != null))
                    {
                        value.M96SessionMessageEntities.Add(this);
                        // Written to the field directly, since the SessionId setter would throw
                        // now that the reference is assigned.
                        this._SessionId = value.SessionID;
                    }
                    else
                    {
                        this._SessionId = default(global::System.Guid);
                    }
                    this.SendPropertyChanged("M96SessionEntity");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Invoked by the EntitySet when a delivery is added. It raises the changing event on this
        /// message, then points the child at this message, which in turn copies the child's link
        /// keys.
        /// </summary>
        private void attach_M96SessionMessageDeliveryEntities(M96SessionMessageDeliveryEntity entity)
        {
            this.SendPropertyChanging();
            entity.M96SessionMessageEntity = this;
        }

        /// <summary>
        /// Invoked on removal. Setting the child's reference to null resets its keys to Guid.Empty,
        /// and its own DeleteOnNull rule decides whether it is deleted.
        /// </summary>
        private void detach_M96SessionMessageDeliveryEntities(M96SessionMessageDeliveryEntity entity)
        {
            this.SendPropertyChanging();
            entity.M96SessionMessageEntity = null;
        }

        /// <summary>
        /// Same pattern for summaries: assigning the child's reference runs the summary setter,
        /// which finds itself already in this collection.
        /// </summary>
        private void attach_M96SessionDeliverySummaryEntities(M96SessionDeliverySummaryEntity entity)
        {
            this.SendPropertyChanging();
            entity.M96SessionMessageEntity = this;
        }

        /// <summary>
        /// Nulling the summary's reference here leads to its deletion on submit, because that
        /// association is mapped with DeleteOnNull.
        /// </summary>
        private void detach_M96SessionDeliverySummaryEntities(M96SessionDeliverySummaryEntity entity)
        {
            this.SendPropertyChanging();
            entity.M96SessionMessageEntity = null;
        }

        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }

    /// <summary>
    /// Holds one session row keyed by SessionID. It owns the session's messages and refers to a
    /// patient through PatientId and to a user through CreatedBy.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.M96Sessions")]
    public class M96SessionEntity : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        
        private global::System.Guid _SessionID;
        
        private global::System.Guid _CreatedBy;
        
        private global::System.DateTime _CreatedDate;
        
        private global::System.Guid _PatientId;
        
        private bool _IncludedM25;
        
        private string _RefNumbers;
        
        private global::System.Nullable<bool> _IsInvalid;

        /// <summary>
        /// Children are linked by their SessionId; the callbacks keep each message's reference
        /// pointing here.
        /// </summary>
        private global::System.Data.Linq.EntitySet<M96SessionMessageEntity> _M96SessionMessageEntities;

        private global::System.Data.Linq.EntityRef<PatientEntity> _PatientEntity;
        
        private global::System.Data.Linq.EntityRef<UserEntity> _UserEntity;

        public M96SessionEntity()
        {
            this._M96SessionMessageEntities = new EntitySet<M96SessionMessageEntity>(new Action<M96SessionMessageEntity>(this.attach_M96SessionMessageEntities), new Action<M96SessionMessageEntity>(this.detach_M96SessionMessageEntities));
            this._PatientEntity = default(EntityRef<PatientEntity>);
            this._UserEntity = default(EntityRef<UserEntity>);
        }
        
        [Column(Storage="_SessionID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public global::System.Guid SessionID
        {
            get
            {
                return this._SessionID;
            }
            set
            {
                if ((this._SessionID != value))
                {
                    this.SendPropertyChanging();
                    this._SessionID = value;
                    this.SendPropertyChanged("SessionID");
                }
            }
        }
        
        [Column(Storage="_CreatedBy", DbType="UniqueIdentifier NOT NULL")]
        public global::System.Guid CreatedBy
        {
            get
            {
                return this._CreatedBy;
            }
            set
            {
                if ((this._CreatedBy != value))
                {
                    // CreatedBy is the foreign key to the user, so it cannot change directly once
                    // UserEntity is loaded or assigned.
                    if (this._UserEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CreatedBy = value;
                    this.SendPropertyChanged("CreatedBy");
                }
            }
        }
        
        [Column(Storage="_CreatedDate", DbType="DateTime NOT NULL")]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return this._CreatedDate;
            }
            set
            {
                if ((this._CreatedDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreatedDate = value;
                    this.SendPropertyChanged("CreatedDate");
                }
            }
        }
        
        [Column(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
        public global::System.Guid PatientId
        {
            get
            {
                return this._PatientId;
            }
            set
            {
                if ((this._PatientId != value))
                {
                    // The same lock for the patient link.
                    if (this._PatientEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PatientId = value;
                    this.SendPropertyChanged("PatientId");
                }
            }
        }
        
        [Column(Storage="_IncludedM25", DbType="Bit NOT NULL")]
        public bool IncludedM25
        {
            get
            {
                return this._IncludedM25;
            }
            set
            {
                if ((this._IncludedM25 != value))
                {
                    this.SendPropertyChanging();
                    this._IncludedM25 = value;
                    this.SendPropertyChanged("IncludedM25");
                }
            }
        }
        
        [Column(Storage="_RefNumbers", DbType="NVarChar(255)")]
        public string RefNumbers
        {
            get
            {
                return this._RefNumbers;
            }
            set
            {
                if ((this._RefNumbers != value))
                {
                    this.SendPropertyChanging();
                    this._RefNumbers = value;
                    this.SendPropertyChanged("RefNumbers");
                }
            }
        }
        
        [Column(Storage="_IsInvalid", DbType="Bit")]
        public global::System.Nullable<bool> IsInvalid
        {
            get
            {
                return this._IsInvalid;
            }
            set
            {
                if ((this._IsInvalid != value))
                {
                    this.SendPropertyChanging();
                    this._IsInvalid = value;
                    this.SendPropertyChanged("IsInvalid");
                }
            }
        }
        
        /// <summary>
        /// Assign replaces all messages, and each one removed is detached through its reference
        /// setter, which nulls the message's session and so schedules its deletion.
        /// </summary>
        [Association(Name="M96SessionEntity_M96SessionMessageEntity", Storage="_M96SessionMessageEntities", ThisKey="SessionID", OtherKey="SessionId")]
        public EntitySet<M96SessionMessageEntity> M96SessionMessageEntities
        {
            get
            {
                return this._M96SessionMessageEntities;
            }
            set
            {
                this._M96SessionMessageEntities.Assign(value);
            }
        }
        
        /// <summary>
        /// This link has no DeleteOnNull, so setting it to null only resets PatientId to Guid.Empty
        /// and does not delete the session.
        /// </summary>
        [Association(Name="PatientEntity_M96SessionEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
        public PatientEntity PatientEntity
        {
            get
            {
                return this._PatientEntity.Entity;
            }
            set
            {
                PatientEntity previousValue = this._PatientEntity.Entity;
                if (((previousValue != value) 
                            || (this._PatientEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clear before Remove and set before Add, so the patient's collection
                        // callbacks, if they write back through this setter, find nothing left to
                        // change.
                        this._PatientEntity.Entity = null;
                        previousValue.M96SessionEntities.Remove(this);
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.M96SessionEntities.Add(this);
                        this._PatientId = value.Id;
                    }
                    else
                    {
                        this._PatientId = default(global::System.Guid);
                    }
                    this.SendPropertyChanged("PatientEntity");
                }
            }
        }
        
        [Association(Name="UserEntity_M96SessionEntity", Storage="_UserEntity", ThisKey="CreatedBy", OtherKey="Id", IsForeignKey=true)]
        public UserEntity UserEntity
        {
            get
            {
                return this._UserEntity.Entity;
            }
            set
            {
                UserEntity previousValue = this._UserEntity.Entity;
                if (((previousValue != value) 
                            || (this._UserEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._UserEntity.Entity = null;
                        previousValue.M96SessionEntities.Remove(this);
                    }
                    this._UserEntity.Entity = value;
                    if ((value != null))
                    {
                        value.M96SessionEntities.Add(this);
                        // Copies the user's Id into the foreign key field, bypassing the CreatedBy
                        // setter's guard.
                        this._CreatedBy = value.Id;
                    }
                    else
                    {
                        // As with the patient link, no DeleteOnNull is declared, so a null user
                        // leaves the session in place with CreatedBy set to Guid.Empty.
                        this._CreatedBy = default(global::System.Guid);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the EntitySet on Add; assigning the message's reference moves it from any
        /// previous session and copies this SessionID into its key.
        /// </summary>
        private void attach_M96SessionMessageEntities(M96SessionMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.M96SessionEntity = this;
        }

        /// <summary>
        /// Called on Remove; nulling the message's reference resets its SessionId and, through
        /// DeleteOnNull, deletes it on submit.
        /// </summary>
        private void detach_M96SessionMessageEntities(M96SessionMessageEntity entity)
        {
            this.SendPropertyChanging();
            entity.M96SessionEntity = null;
        }

        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
