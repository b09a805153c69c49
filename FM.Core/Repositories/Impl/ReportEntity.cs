namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.Reports. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.Reports")]
    public partial class ReportEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _UserId;
        private Guid? _PredefinedReportId;
        private DateTime _CreatedDate;
        private bool _Saved;
        private EntityRef<PredefinedReportEntity> _PredefinedReportEntity;

        public ReportEntity()
        {
            this._PredefinedReportEntity = default(EntityRef<PredefinedReportEntity>);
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

        [Column(Storage = "_UserId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid UserId
        {
            get { return this._UserId; }
            set
            {
                if (this._UserId != value)
                {
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        [Column(Storage = "_PredefinedReportId", DbType = "UniqueIdentifier")]
        public Guid? PredefinedReportId
        {
            get { return this._PredefinedReportId; }
            set
            {
                if (this._PredefinedReportId != value)
                {
                    if (this._PredefinedReportEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._PredefinedReportId = value;
                    this.SendPropertyChanged("PredefinedReportId");
                }
            }
        }

        [Column(Storage = "_CreatedDate", DbType = "DateTime NOT NULL")]
        public DateTime CreatedDate
        {
            get { return this._CreatedDate; }
            set
            {
                if (this._CreatedDate != value)
                {
                    this.SendPropertyChanging();
                    this._CreatedDate = value;
                    this.SendPropertyChanged("CreatedDate");
                }
            }
        }

        [Column(Storage = "_Saved", DbType = "Bit NOT NULL")]
        public bool Saved
        {
            get { return this._Saved; }
            set
            {
                if (this._Saved != value)
                {
                    this.SendPropertyChanging();
                    this._Saved = value;
                    this.SendPropertyChanged("Saved");
                }
            }
        }

        [Association(Name = "PredefinedReportEntity_ReportEntity", Storage = "_PredefinedReportEntity", ThisKey = "PredefinedReportId", OtherKey = "Id", IsForeignKey = true)]
        public PredefinedReportEntity PredefinedReportEntity
        {
            get { return this._PredefinedReportEntity.Entity; }
            set
            {
                var previousValue = this._PredefinedReportEntity.Entity;
                if (previousValue != value || !this._PredefinedReportEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._PredefinedReportEntity.Entity = null;
                        previousValue.ReportEntities.Remove(this);
                    }

                    this._PredefinedReportEntity.Entity = value;
                    if (value != null)
                    {
                        value.ReportEntities.Add(this);
                        this._PredefinedReportId = value.Id;
                    }
                    else
                    {
                        this._PredefinedReportId = default(Guid?);
                    }
                    this.SendPropertyChanged("PredefinedReportEntity");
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
