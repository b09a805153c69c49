/*
 * Maps one row of dbo.HelseIdPatientTokens for LINQ to SQL. A row holds a ticket, access and
 * refresh tokens with their expiry times, and foreign keys to a HelseIdClientEntity, a
 * PatientEntity and an optional UserEntity. Every setter compares first and, only on a real
 * change, raises PropertyChanging before writing the field and PropertyChanged after, which lets a
 * DataContext track edits. Each foreign key has a raw key property and a reference property backed
 * by an EntityRef. Once the reference holds a value, the key can only change through the
 * reference, whose setter keeps the key field, the reference and the other side's collection in
 * step.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.HelseIdPatientTokens")]
    public class HelseIdPatientTokenEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Shared by every instance and every setter, so raising PropertyChanging allocates
        /// nothing; its empty name tells listeners only that some property of this entity is about
        /// to change, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private System.Guid _Id;
        
        private System.Guid _PatientId;
        
        private System.Guid _HelseClientId;
        
        private string _Ticket;
        
        private System.Nullable<System.DateTime> _TicketDate;
        
        private string _AccessToken;
        
        private string _RefreshToken;

        private System.Nullable<System.DateTime> _AccessTokenExpire;

        private System.Nullable<System.DateTime> _RefreshTokenExpire;
        
        private System.Nullable<System.Guid> _UserId;
        
        private string _WardEnhId;

        /// <summary>
        /// Holds the loaded or assigned client for the HelseClientId key; the Storage name on the
        /// association lets LINQ to SQL set this field directly, for example with a deferred
        /// loader, without going through the property.
        /// </summary>
        private EntityRef<HelseIdClientEntity> _HelseIdClientEntity;
        
        private EntityRef<PatientEntity> _PatientEntity;
        
        private EntityRef<UserEntity> _UserEntity;

        public HelseIdPatientTokenEntity()
        {
            // default(EntityRef) has no source and no value, so each reference reads as null and
            // HasLoadedOrAssignedValue stays false until a value is assigned or loaded, which
            // leaves the key setters open on a new entity.
            this._HelseIdClientEntity = default(EntityRef<HelseIdClientEntity>);
            this._PatientEntity = default(EntityRef<PatientEntity>);
            this._UserEntity = default(EntityRef<UserEntity>);
        }
        
        /// <summary>
        /// The Column attribute has no IsDbGenerated, so nothing here creates the key: the value
        /// set on Id is the value inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Raising PropertyChanging before the write lets a change tracker copy the
                // original values first; an equal assignment raises no event at all.
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid PatientId
        {
            get
            {
                return this._PatientId;
            }
            set
            {
                if ((this._PatientId != value))
                {
                    // Once PatientEntity has been loaded or assigned, the key must follow the
                    // reference, so a direct key change throws
                    // ForeignKeyReferenceAlreadyHasValueException; set PatientEntity instead.
                    if (this._PatientEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PatientId = value;
                    this.SendPropertyChanged("PatientId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HelseClientId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid HelseClientId
        {
            get
            {
                return this._HelseClientId;
            }
            set
            {
                if ((this._HelseClientId != value))
                {
                    // Same rule as PatientId: while HelseIdClientEntity holds a loaded or assigned
                    // value, change the client through that property, not through this key.
                    if (this._HelseIdClientEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._HelseClientId = value;
                    this.SendPropertyChanged("HelseClientId");
                }
            }
        }
        
        /// <summary>
        /// Mapped to NVarChar(255) with no NOT NULL, so it may be null; the setter does not check
        /// the length, and the string != compares by value, so assigning an equal string raises no
        /// event.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ticket", DbType="NVarChar(255)")]
        public string Ticket
        {
            get
            {
                return this._Ticket;
            }
            set
            {
                if ((this._Ticket != value))
                {
                    this.SendPropertyChanging();
                    this._Ticket = value;
                    this.SendPropertyChanged("Ticket");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TicketDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> TicketDate
        {
            get
            {
                return this._TicketDate;
            }
            set
            {
                if ((this._TicketDate != value))
                {
                    this.SendPropertyChanging();
                    this._TicketDate = value;
                    this.SendPropertyChanged("TicketDate");
                }
            }
        }
        
        /// <summary>
        /// AccessToken and RefreshToken are each mapped to NVarChar(4000) and may be null; neither
        /// setter checks the length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessToken", DbType="NVarChar(4000)")]
        public string AccessToken
        {
            get
            {
                return this._AccessToken;
            }
            set
            {
                if ((this._AccessToken != value))
                {
                    this.SendPropertyChanging();
                    this._AccessToken = value;
                    this.SendPropertyChanged("AccessToken");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefreshToken", DbType="NVarChar(4000)")]
        public string RefreshToken
        {
            get
            {
                return this._RefreshToken;
            }
            set
            {
                if ((this._RefreshToken != value))
                {
                    this.SendPropertyChanging();
                    this._RefreshToken = value;
                    this.SendPropertyChanged("RefreshToken");
                }
            }
        }
        
        /// <summary>
        /// The lifted != treats null and a value as different, so clearing an expiry to null raises
        /// both events, while assigning null over null raises none.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessTokenExpire", DbType="DateTime")]
        public System.Nullable<System.DateTime> AccessTokenExpire
        {
            get
            {
                return this._AccessTokenExpire;
            }
            set
            {
                if ((this._AccessTokenExpire != value))
                {
                    this.SendPropertyChanging();
                    this._AccessTokenExpire = value;
                    this.SendPropertyChanged("AccessTokenExpire");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefreshTokenExpire", DbType="DateTime")]
        public System.Nullable<System.DateTime> RefreshTokenExpire
        {
            get
            {
                return this._RefreshTokenExpire;
            }
            set
            {
                if ((this._RefreshTokenExpire != value))
                {
                    this.SendPropertyChanging();
                    this._RefreshTokenExpire = value;
                    this.SendPropertyChanged("RefreshTokenExpire");
                }
            }
        }
        
        /// <summary>
        /// The only optional foreign key in this entity: null means no user, and the UserEntity
        /// setter writes null here when given null. Like the other keys, it is locked once
        /// UserEntity holds a loaded or assigned value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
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
        
        /// <summary>
        /// Plain data with no association, so unlike the key properties it has no lock against
        /// direct change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WardEnhId", DbType="NVarChar(20)")]
        public string WardEnhId
        {
            get
            {
                return this._WardEnhId;
            }
            set
            {
                if ((this._WardEnhId != value))
                {
                    this.SendPropertyChanging();
                    this._WardEnhId = value;
                    this.SendPropertyChanged("WardEnhId");
                }
            }
        }
        
        /// <summary>
        /// ThisKey HelseClientId is matched against the client's Id, and IsForeignKey marks this
        /// side as the one holding the key column.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelseIdClientEntity_HelseIdPatientTokenEntity", Storage="_HelseIdClientEntity", ThisKey="HelseClientId", OtherKey="Id", IsForeignKey=true)]
        public HelseIdClientEntity HelseIdClientEntity
        {
            get
            {
                return this._HelseIdClientEntity.Entity;
            }
            set
            {
                HelseIdClientEntity previousValue = this._HelseIdClientEntity.Entity;
                // The second test lets the first assignment through even when it matches the
                // current value, so the EntityRef becomes marked as assigned; after that,
                // assigning the same value again does nothing.
                if (((previousValue != value) 
                            || (this._HelseIdClientEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removal from the old client's collection
                        // so that, if that removal calls back into this setter with null,
                        // previousValue is already null and the call falls through without
                        // recursing.
                        this._HelseIdClientEntity.Entity = null;
                        previousValue.HelseIdPatientTokenEntities.Remove(this);
                    }
                    // The reference is set before Add for the same reason: a callback with this
                    // value finds it already in place and does nothing.
                    this._HelseIdClientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.HelseIdPatientTokenEntities.Add(this);
                        // Writes the field rather than HelseClientId, because that setter would
                        // now throw while the reference is assigned; this keeps the key equal to
                        // the referenced client's Id.
                        this._HelseClientId = value.Id;
                    }
                    else
                    {
                        // With no client, the key field falls back to default(Guid), since the
                        // column type cannot hold null.
                        this._HelseClientId = default(System.Guid);
                    }
                    this.SendPropertyChanged("HelseIdClientEntity");
                }
            }
        }
        
        /// <summary>
        /// Follows the same steps as HelseIdClientEntity: it leaves the old patient's
        /// HelseIdPatientTokenEntities, joins the new one's and copies its Id into the PatientId
        /// field, or default(Guid) when given null.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_HelseIdPatientTokenEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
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
                        this._PatientEntity.Entity = null;
                        previousValue.HelseIdPatientTokenEntities.Remove(this);
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.HelseIdPatientTokenEntities.Add(this);
                        this._PatientId = value.Id;
                    }
                    else
                    {
                        this._PatientId = default(System.Guid);
                    }
                    this.SendPropertyChanged("PatientEntity");
                }
            }
        }
        
        /// <summary>
        /// Follows the same steps, except that null clears UserId to null rather than to a default
        /// Guid, matching the nullable column.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_HelseIdPatientTokenEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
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
                        previousValue.HelseIdPatientTokenEntities.Remove(this);
                    }
                    this._UserEntity.Entity = value;
                    if ((value != null))
                    {
                        value.HelseIdPatientTokenEntities.Add(this);
                        this._UserId = value.Id;
                    }
                    else
                    {
                        this._UserId = default(Nullable<System.Guid>);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Passes the shared empty-name args, so handlers learn only that this entity is about to
        /// change; every setter calls it before writing a field.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Creates new args on each call carrying the property name; the association setters send
        /// only the reference's name, so no separate notification reports the key field they
        /// rewrite.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
