namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.PrescriptionDeliverySummaries. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.PrescriptionDeliverySummaries")]
    public partial class PrescriptionDeliverySummaryEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _PrescriptionId;
        private DateTime? _TimeOfLastDelivery;
        private EntityRef<PrescriptionEntity> _PrescriptionEntity;

        public PrescriptionDeliverySummaryEntity()
        {
            this._PrescriptionEntity = default(EntityRef<PrescriptionEntity>);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        [Column(Storage = "_PrescriptionId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid PrescriptionId
        {
            get { return this._PrescriptionId; }
            set
            {
                if (this._PrescriptionId != value)
                {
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

        [Column(Storage = "_TimeOfLastDelivery", DbType = "DateTime")]
        public DateTime? TimeOfLastDelivery
        {
            get { return this._TimeOfLastDelivery; }
            set
            {
                if (this._TimeOfLastDelivery != value)
                {
                    this.SendPropertyChanging();
                    this._TimeOfLastDelivery = value;
                    this.SendPropertyChanged("TimeOfLastDelivery");
                }
            }
        }

        [Association(Name = "PrescriptionEntity_PrescriptionDeliverySummaryEntity", Storage = "_PrescriptionEntity", ThisKey = "PrescriptionId", OtherKey = "Id", IsForeignKey = true)]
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
                        previousValue.PrescriptionDeliverySummaryEntities.Remove(this);
                    }

                    this._PrescriptionEntity.Entity = value;
                    if (value != null)
                    {
                        value.PrescriptionDeliverySummaryEntities.Add(this);
                        this._PrescriptionId = value.Id;
                    }
                    else
                    {
                        this._PrescriptionId = default(Guid);
                    }
                    this.SendPropertyChanged("PrescriptionEntity");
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
