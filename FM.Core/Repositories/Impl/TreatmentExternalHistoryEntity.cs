/*
 * Maps one row of dbo.TreatmentExternalHistory for LINQ to SQL: an ExternalId and a Date, an
 * optional ForSameTreatmentChange flag and an optional link to a TreatmentEntity. Setters raise
 * PropertyChanging before and PropertyChanged after a real change so a DataContext can track
 * edits. TreatmentId and TreatmentEntity share one EntityRef: the reference setter keeps the key
 * and the treatment's TreatmentExternalHistoryEntities collection in step, and the key setter
 * refuses a direct change once a treatment is loaded or assigned.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TreatmentExternalHistory")]
    public class TreatmentExternalHistoryEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One instance shared by all entities of this type; its empty property name means
        /// PropertyChanging does not say which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private System.Guid _Id;
        
        /// <summary>
        /// Nullable, so a history row can exist without a treatment; the TreatmentEntity setter
        /// writes null here when given null.
        /// </summary>
        private System.Nullable<System.Guid> _TreatmentId;
        
        private System.Guid _ExternalId;
        
        private System.DateTime _Date;
        
        private System.Nullable<bool> _ForSameTreatmentChange;

        private EntityRef<TreatmentEntity> _TreatmentEntity;

        public TreatmentExternalHistoryEntity()
        {
            // Starts the reference with no source and no value, so TreatmentId can be set directly
            // until a treatment is assigned or loaded.
            this._TreatmentEntity = default(EntityRef<TreatmentEntity>);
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
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> TreatmentId
        {
            get
            {
                return this._TreatmentId;
            }
            set
            {
                if ((this._TreatmentId != value))
                {
                    // While TreatmentEntity holds a loaded or assigned value, a direct key change
                    // throws; assign TreatmentEntity instead so key and reference cannot disagree.
                    if (this._TreatmentEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TreatmentId = value;
                    this.SendPropertyChanged("TreatmentId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExternalId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid ExternalId
        {
            get
            {
                return this._ExternalId;
            }
            set
            {
                if ((this._ExternalId != value))
                {
                    this.SendPropertyChanging();
                    this._ExternalId = value;
                    this.SendPropertyChanged("ExternalId");
                }
            }
        }
        
        /// <summary>
        /// Both the column and the property are non-nullable, so a new entity carries DateTime's
        /// default value unless Date is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime NOT NULL")]
        public System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                if ((this._Date != value))
                {
                    this.SendPropertyChanging();
                    this._Date = value;
                    this.SendPropertyChanged("Date");
                }
            }
        }
        
        /// <summary>
        /// A Bit column mapped to bool? has three states, true, false and null; the lifted !=
        /// treats null as different from false, so switching between them raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForSameTreatmentChange", DbType="Bit")]
        public System.Nullable<bool> ForSameTreatmentChange
        {
            get
            {
                return this._ForSameTreatmentChange;
            }
            set
            {
                if ((this._ForSameTreatmentChange != value))
                {
                    this.SendPropertyChanging();
                    this._ForSameTreatmentChange = value;
                    this.SendPropertyChanged("ForSameTreatmentChange");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_TreatmentExternalHistoryEntity", Storage="_TreatmentEntity", ThisKey="TreatmentId", OtherKey="Id", IsForeignKey=true)]
        public TreatmentEntity TreatmentEntity
        {
            get
            {
                return this._TreatmentEntity.Entity;
            }
            set
            {
                TreatmentEntity previousValue = this._TreatmentEntity.Entity;
                // The second test lets the first assignment through even when it equals the
                // current value, marking the EntityRef as assigned.
                if (((previousValue != value) 
                            || (this._TreatmentEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before removal from the old treatment's
                        // collection means a callback into this setter with null finds
                        // previousValue null and stops; the reference is likewise set before Add
                        // for the same reason.
                        this._TreatmentEntity.Entity = null;
                        previousValue.TreatmentExternalHistoryEntities.Remove(this);
                    }
                    this._TreatmentEntity.Entity = value;
                    if ((value != null))
                    {
                        value.TreatmentExternalHistoryEntities.Add(this);
                        // Writes the field directly because the TreatmentId setter would throw
                        // once the reference is assigned; the else branch clears the key to null.
                        this._TreatmentId = value.Id;
                    }
                    else
                    {
                        this._TreatmentId = default(Nullable<System.Guid>);
                    }
                    this.SendPropertyChanged("TreatmentEntity");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // When TreatmentEntity changes, only that name is sent, so listeners get no separate
            // TreatmentId notification for the key it rewrites.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
