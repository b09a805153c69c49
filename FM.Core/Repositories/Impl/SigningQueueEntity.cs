/*
 * Maps one row of the dbo.SigningQueue table to an object that LINQ to SQL can track, so edits to
 * its properties can be picked up as row changes. Each setter first checks that the value really
 * differs, then raises PropertyChanging, writes the field and raises PropertyChanged with the
 * property name. Two foreign-key associations link the row to a PatientEntity through PatientId
 * and to a UserEntity through RegisteredBy. The association setters keep the key field and the
 * other side's SigningQueueEntities collection in step. Once an association is loaded or assigned,
 * its key setter refuses changes, so links must then be changed through the association property.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.Collections.Generic;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SigningQueue")]
    public class SigningQueueEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed to every PropertyChanging
        /// event, so no argument object is created per change, but listeners cannot tell from it
        /// which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private System.Guid _Id;
        
        private System.Guid _rfId;
        
        private System.Guid _M5DocumentId;
        
        private System.Guid _PatientId;
        
        private System.DateTime _Registered;
        
        private System.Guid _M1DocumentId;
        
        private System.Guid _RegisteredBy;
        
        private string _OwnerUserRole;
        
        /// <summary>
        /// EntityRef holds the related row so LINQ to SQL can load it on first access; this field
        /// and the next one back the two association properties.
        /// </summary>
        private EntityRef<PatientEntity> _PatientEntity;
        
        private EntityRef<UserEntity> _UserEntity;
        
		
        /// <summary>
        /// Both references start with no loaded or assigned value, so PatientId and RegisteredBy
        /// can be set freely until an association is set or loaded.
        /// </summary>
        public SigningQueueEntity()
		{
			this._PatientEntity = default(EntityRef<PatientEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Assigning an equal value raises no events, so it does not mark the row as
                // modified; the remaining scalar setters follow the same pattern.
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rfId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid rfId
        {
            get
            {
                return this._rfId;
            }
            set
            {
                if ((this._rfId != value))
                {
                    this.SendPropertyChanging();
                    this._rfId = value;
                    this.SendPropertyChanged("rfId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M5DocumentId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid M5DocumentId
        {
            get
            {
                return this._M5DocumentId;
            }
            set
            {
                if ((this._M5DocumentId != value))
                {
                    this.SendPropertyChanging();
                    this._M5DocumentId = value;
                    this.SendPropertyChanged("M5DocumentId");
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
					// After PatientEntity has been loaded or assigned, a changed key would
					// disagree with the held reference, so this throws instead; reassign
					// PatientEntity to move the row to another patient.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Registered", DbType="DateTime NOT NULL")]
        public System.DateTime Registered
        {
            get
            {
                return this._Registered;
            }
            set
            {
                if ((this._Registered != value))
                {
                    this.SendPropertyChanging();
                    this._Registered = value;
                    this.SendPropertyChanged("Registered");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M1DocumentId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid M1DocumentId
        {
            get
            {
                return this._M1DocumentId;
            }
            set
            {
                if ((this._M1DocumentId != value))
                {
                    this.SendPropertyChanging();
                    this._M1DocumentId = value;
                    this.SendPropertyChanged("M1DocumentId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredBy", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid RegisteredBy
        {
            get
            {
                return this._RegisteredBy;
            }
            set
            {
                if ((this._RegisteredBy != value))
                {
					// Same guard as PatientId: once UserEntity is loaded or assigned, RegisteredBy
					// can only change by assigning UserEntity.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._RegisteredBy = value;
                    this.SendPropertyChanged("RegisteredBy");
                }
            }
        }
        
        /// <summary>
        /// This is the one column here without NOT NULL, so null is a valid stored value; the
        /// comparison is by string value, so null to null or equal text raises nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerUserRole", DbType="NVarChar(100)")]
        public string OwnerUserRole
        {
            get
            {
                return this._OwnerUserRole;
            }
            set
            {
                if ((this._OwnerUserRole != value))
                {
                    this.SendPropertyChanging();
                    this._OwnerUserRole = value;
                    this.SendPropertyChanged("OwnerUserRole");
                }
            }
        }
        
        /// <summary>
        /// Joins PatientId on this row to Id on PatientEntity; this side holds the foreign key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_SigningQueue", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
        public PatientEntity PatientEntity
        {
            get
            {
                return this._PatientEntity.Entity;
            }
            set
            {
                PatientEntity previousValue = this._PatientEntity.Entity;
                // The second condition makes the body run even when the value is unchanged but
                // nothing was loaded or assigned yet, e.g. a first assignment of null on a new
                // entity still writes PatientId.
                if (((previousValue != value) 
                            || (this._PatientEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before the removal means that if the removal
                        // re-enters this setter, that call sees a null previous value and a null
                        // new value and skips its body.
                        this._PatientEntity.Entity = null;
                        previousValue.SigningQueueEntities.Remove(this);
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.SigningQueueEntities.Add(this);
                        // The key is written straight to the field, because the PatientId setter
                        // would throw now that the reference has a value; no PatientId change
                        // event is raised for it.
                        this._PatientId = value.Id;
                    }
                    else
                    {
                        // Detaching leaves the key as the empty Guid, which the NOT NULL column
                        // would accept and store unless another patient is assigned before saving.
                        this._PatientId = default(System.Guid);
                    }
                    this.SendPropertyChanged("PatientEntity");
                }
            }
        }
        
        /// <summary>
        /// Joins RegisteredBy on this row to Id on UserEntity; the setter below mirrors
        /// PatientEntity step for step.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_SigningQueue", Storage="_UserEntity", ThisKey="RegisteredBy", OtherKey="Id", IsForeignKey=true)]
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
                        // Reference cleared first for the same re-entry reason as in
                        // PatientEntity.
                        this._UserEntity.Entity = null;
                        previousValue.SigningQueueEntities.Remove(this);
                    }
                    this._UserEntity.Entity = value;
                    if ((value != null))
                    {
                        value.SigningQueueEntities.Add(this);
                        // Written to the field directly, since the RegisteredBy setter would throw
                        // with the reference set.
                        this._RegisteredBy = value.Id;
                    }
                    else
                    {
                        // A null user leaves RegisteredBy as the empty Guid.
                        this._RegisteredBy = default(System.Guid);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called before every field write; virtual, so a subclass can add work around the
        /// notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, each call builds new arguments carrying the name of the
        /// property that changed.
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
