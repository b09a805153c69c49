/*
 * Holds one row of dbo.PrescriptionDeliverySummaries for LINQ to SQL, keyed by the pair
 * PrescriptionId and Varenr, so a prescription can have one row per Varenr. The row is tied to its
 * prescription by the PrescriptionId column and a PrescriptionEntity reference. Assigning the
 * reference moves the row between the prescriptions' PrescriptionDeliverySummaryEntities
 * collections and writes the key field. Once the reference is loaded or assigned, PrescriptionId
 * can no longer be set directly. The remaining columns are all nullable, and each setter raises
 * PropertyChanging and PropertyChanged only when its value differs.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.PrescriptionDeliverySummaries. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it. The delivery columns are those of the M96 session's
    /// delivery summaries (M96SessionDeliverySummaryEntity), which hold the same DeliverySummaryInfo.
    /// </summary>
    [Table(Name = "dbo.PrescriptionDeliverySummaries")]
    public partial class PrescriptionDeliverySummaryEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all instances and reused for every PropertyChanging event, so raising the
        /// event allocates nothing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _PrescriptionId;
        private string _Varenr;
        private string _Name;
        private decimal? _PackageSizeValue;
        private string _PackageSizeUnit;
        private decimal? _DeliveredPackagesTotal;
        private decimal? _DeliveredPackagesLast;
        private DateTime? _TimeOfLastDelivery;
        private EntityRef<PrescriptionEntity> _PrescriptionEntity;

        public PrescriptionDeliverySummaryEntity()
        {
            this._PrescriptionEntity = default(EntityRef<PrescriptionEntity>);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is half of the two-column key. As the foreign key to the prescription, it is also
        /// written by the PrescriptionEntity setter.
        /// </summary>
        [Column(Storage = "_PrescriptionId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid PrescriptionId
        {
            get { return this._PrescriptionId; }
            set
            {
                if (this._PrescriptionId != value)
                {
                    // After the prescription reference is loaded or assigned, the key must follow
                    // it, so a direct change stops here before any event or write. Reassign
                    // PrescriptionEntity to move the row.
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

        /// <summary>
        /// The second half of the key, at most 255 characters. Two rows for the same prescription
        /// must differ here.
        /// </summary>
        [Column(Storage = "_Varenr", DbType = "NVarChar(255) NOT NULL", IsPrimaryKey = true)]
        public string Varenr
        {
            get { return this._Varenr; }
            set
            {
                if (this._Varenr != value)
                {
                    this.SendPropertyChanging();
                    this._Varenr = value;
                    this.SendPropertyChanged("Varenr");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(255)")]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Decimal(18,5) allows thirteen digits before the point and five after; for example, 12.5
        /// is held as 12.50000.
        /// </summary>
        [Column(Storage = "_PackageSizeValue", DbType = "Decimal(18,5)")]
        public decimal? PackageSizeValue
        {
            get { return this._PackageSizeValue; }
            set
            {
                if (this._PackageSizeValue != value)
                {
                    this.SendPropertyChanging();
                    this._PackageSizeValue = value;
                    this.SendPropertyChanged("PackageSizeValue");
                }
            }
        }

        [Column(Storage = "_PackageSizeUnit", DbType = "NVarChar(20)")]
        public string PackageSizeUnit
        {
            get { return this._PackageSizeUnit; }
            set
            {
                if (this._PackageSizeUnit != value)
                {
                    this.SendPropertyChanging();
                    this._PackageSizeUnit = value;
                    this.SendPropertyChanged("PackageSizeUnit");
                }
            }
        }

        /// <summary>
        /// Decimal(9,2) allows seven digits before the point and two after, so 1234567.89 fits but
        /// 12345678 does not. DeliveredPackagesLast has the same limits.
        /// </summary>
        [Column(Storage = "_DeliveredPackagesTotal", DbType = "Decimal(9,2)")]
        public decimal? DeliveredPackagesTotal
        {
            get { return this._DeliveredPackagesTotal; }
            set
            {
                // In the lifted comparison two nulls are equal, so clearing a total that is
                // already empty raises nothing.
                if (this._DeliveredPackagesTotal != value)
                {
                    this.SendPropertyChanging();
                    this._DeliveredPackagesTotal = value;
                    this.SendPropertyChanged("DeliveredPackagesTotal");
                }
            }
        }

        [Column(Storage = "_DeliveredPackagesLast", DbType = "Decimal(9,2)")]
        public decimal? DeliveredPackagesLast
        {
            get { return this._DeliveredPackagesLast; }
            set
            {
                if (this._DeliveredPackagesLast != value)
                {
                    this.SendPropertyChanging();
                    this._DeliveredPackagesLast = value;
                    this.SendPropertyChanged("DeliveredPackagesLast");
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
                // Only a different prescription, or a first assignment while nothing is loaded,
                // gets past this check. For example, assigning null to a new row still runs and
                // resets PrescriptionId to the default Guid.
                if (previousValue != value || !this._PrescriptionEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before the removal, so any call back into this setter with null
                        // finds no change and returns.
                        this._PrescriptionEntity.Entity = null;
                        previousValue.PrescriptionDeliverySummaryEntities.Remove(this);
                    }

                    this._PrescriptionEntity.Entity = value;
                    if (value != null)
                    {
                        value.PrescriptionDeliverySummaryEntities.Add(this);
                        // Written to the field, not the property, because the property setter
                        // would throw now that the reference holds a value.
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


        /// <summary>
        /// Raised before each field write so that a tracking DataContext can keep the old value as
        /// the original.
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
