/*
 * Maps one row of dbo.LibComments to an object through LINQ to SQL attributes, with scalar columns
 * for the comment text, its timestamps and its keys, and three foreign-key associations.
 * TreatmentEntity follows TreatmentId, User follows UserId, and UserEntity follows DeletedBy. Each
 * column setter skips equal values and otherwise calls a partial Changing hook, raises
 * PropertyChanging, writes the field, raises PropertyChanged and calls a partial Changed hook. A
 * key column cannot be changed once its association holds an entity. Association setters keep both
 * sides in step: they detach this comment from the old parent's collection, attach it to the new
 * one and copy the parent's Id into the key field.
 */
namespace FM.Core.Repositories.Impl
{
    using Repositories;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LibComments")]
    public partial class LibCommentEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging raise, so
        /// a listener learns only that this object is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private System.Guid _Id;
        
        private System.Guid _TreatmentId;
        
        private System.DateTime _Created;
        
        private System.Guid _UserId;
        
        private string _Comment;
        
        private System.Nullable<System.DateTime> _DeletedTime;
        
        private System.Nullable<System.Guid> _DeletedBy;
        
        /// <summary>
        /// Holds the treatment reached through TreatmentId; an EntityRef defers loading and records
        /// whether a value was loaded or assigned, which the TreatmentId setter checks.
        /// </summary>
        private EntityRef<TreatmentEntity> _TreatmentEntity;
        
        /// <summary>
        /// Both this field and _UserEntity hold a UserEntity; this one follows UserId, while
        /// _UserEntity follows DeletedBy.
        /// </summary>
        private EntityRef<UserEntity> _User;
        
        private EntityRef<UserEntity> _UserEntity;
        
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks with no implementation are removed by the compiler together with their calls,
    /// so the setters cost nothing extra unless another part of the class supplies a body.
    /// </summary>
    partial void OnCreated();
    partial void OnIdChanging(System.Guid value);
    partial void OnIdChanged();
    partial void OnTreatmentIdChanging(System.Guid value);
    partial void OnTreatmentIdChanged();
    partial void OnCreatedChanging(System.DateTime value);
    partial void OnCreatedChanged();
    partial void OnUserIdChanging(System.Guid value);
    partial void OnUserIdChanged();
    partial void OnCommentChanging(string value);
    partial void OnCommentChanged();
    partial void OnDeletedTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnDeletedTimeChanged();
    partial void OnDeletedByChanging(System.Nullable<System.Guid> value);
    partial void OnDeletedByChanged();
    #endregion
        
        /// <summary>
        /// Resets each association to an empty EntityRef (nothing loaded or assigned) before the
        /// OnCreated hook runs, so key setters are still allowed straight after construction.
        /// </summary>
        public LibCommentEntity()
        {
            this._TreatmentEntity = default(EntityRef<TreatmentEntity>);
            this._User = default(EntityRef<UserEntity>);
            this._UserEntity = default(EntityRef<UserEntity>);
            OnCreated();
        }
        
        /// <summary>
        /// The primary key; like every column setter here, assigning the value already held raises
        /// no events and calls no hooks.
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
                if ((this._Id != value))
                {
                    this.OnIdChanging(value);
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                    this.OnIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid TreatmentId
        {
            get
            {
                return this._TreatmentId;
            }
            set
            {
                if ((this._TreatmentId != value))
                {
                    // Once the treatment reference is loaded or assigned, changing the key alone
                    // would leave key and reference disagreeing, so it throws; change the
                    // treatment through TreatmentEntity instead, which updates this key itself.
                    if (this._TreatmentEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnTreatmentIdChanging(value);
                    this.SendPropertyChanging();
                    this._TreatmentId = value;
                    this.SendPropertyChanged("TreatmentId");
                    this.OnTreatmentIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Created", DbType="DateTime NOT NULL")]
        public System.DateTime Created
        {
            get
            {
                return this._Created;
            }
            set
            {
                if ((this._Created != value))
                {
                    this.OnCreatedChanging(value);
                    this.SendPropertyChanging();
                    this._Created = value;
                    this.SendPropertyChanged("Created");
                    this.OnCreatedChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
                    // The same guard as TreatmentId, tied to the User reference, since UserId is
                    // the key behind it.
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnUserIdChanging(value);
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                    this.OnUserIdChanged();
                }
            }
        }
        
        /// <summary>
        /// String != compares contents, so assigning an equal but separate string raises nothing;
        /// the NVarChar(200) length is not checked in this setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(200)")]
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
                    this.OnCommentChanging(value);
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                    this.OnCommentChanged();
                }
            }
        }
        
        /// <summary>
        /// Nullable comparison is lifted: null against null counts as equal and raises nothing,
        /// while null against any date counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletedTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> DeletedTime
        {
            get
            {
                return this._DeletedTime;
            }
            set
            {
                if ((this._DeletedTime != value))
                {
                    this.OnDeletedTimeChanging(value);
                    this.SendPropertyChanging();
                    this._DeletedTime = value;
                    this.SendPropertyChanged("DeletedTime");
                    this.OnDeletedTimeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletedBy", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> DeletedBy
        {
            get
            {
                return this._DeletedBy;
            }
            set
            {
                if ((this._DeletedBy != value))
                {
                    // DeletedBy is guarded by _UserEntity, not _User, because the association on
                    // DeletedBy is the second user link.
                    if (this._UserEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnDeletedByChanging(value);
                    this.SendPropertyChanging();
                    this._DeletedBy = value;
                    this.SendPropertyChanged("DeletedBy");
                    this.OnDeletedByChanged();
                }
            }
        }
        
        /// <summary>
        /// The condition also passes when the same value is given but nothing has been loaded or
        /// assigned yet, so the first assignment always runs.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_LibCommentEntity", Storage="_TreatmentEntity", ThisKey="TreatmentId", OtherKey="Id", IsForeignKey=true)]
        public TreatmentEntity TreatmentEntity
        {
            get
            {
                return this._TreatmentEntity.Entity;
            }
            set
            {
                TreatmentEntity previousValue = this._TreatmentEntity.Entity;
                if (((previousValue != value) 
                            || (this._TreatmentEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before Remove means that any call back into this
                        // setter during Remove finds the reference already null and, with the
                        // reference now assigned, returns without doing anything.
                        this._TreatmentEntity.Entity = null;
                        previousValue.LibCommentEntities.Remove(this);
                    }
                    this._TreatmentEntity.Entity = value;
                    if ((value != null))
                    {
                        value.LibCommentEntities.Add(this);
                        // The key is written to the field directly, because the TreatmentId setter
                        // would throw now that the reference is assigned; only "TreatmentEntity"
                        // is announced, with no TreatmentId events or hooks.
                        this._TreatmentId = value.Id;
                    }
                    else
                    {
                        this._TreatmentId = default(System.Guid);
                    }
                    this.SendPropertyChanged("TreatmentEntity");
                }
            }
        }
        
        /// <summary>
        /// The same steps as TreatmentEntity, applied to the user who owns the comment: the comment
        /// moves between users' LibCommentEntities collections, and UserId follows the new user's
        /// Id.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_LibCommentEntity", Storage="_User", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
        public UserEntity User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                UserEntity previousValue = this._User.Entity;
                if (((previousValue != value) 
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._User.Entity = null;
                        previousValue.LibCommentEntities.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        value.LibCommentEntities.Add(this);
                        this._UserId = value.Id;
                    }
                    else
                    {
                        this._UserId = default(System.Guid);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }
        
        /// <summary>
        /// Links to a user through DeletedBy and uses that user's LibCommentEntities1 collection,
        /// so a comment can appear in one user's first collection as owner and in another's second
        /// collection through DeletedBy. Assigning null sets DeletedBy back to null.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_LibCommentEntity1", Storage="_UserEntity", ThisKey="DeletedBy", OtherKey="Id", IsForeignKey=true)]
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
                        previousValue.LibCommentEntities1.Remove(this);
                    }
                    this._UserEntity.Entity = value;
                    if ((value != null))
                    {
                        value.LibCommentEntities1.Add(this);
                        this._DeletedBy = value.Id;
                    }
                    else
                    {
                        this._DeletedBy = default(Nullable<System.Guid>);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raised before each field write; virtual so a subclass can change the notification, and
        /// with no subscribers it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, each raise allocates fresh arguments that carry the property
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
