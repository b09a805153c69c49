/*
 * Maps one row of the warning ignore list, holding its own key, a prescription key and a
 * discontinuation key, and keeps the prescription key in step with an optional link to a
 * PrescriptionEntity. Every setter raises PropertyChanging before it writes and PropertyChanged
 * after, so a LINQ to SQL DataContext tracking the object sees each real change. The key may be
 * set directly only while the link is neither loaded nor assigned. After that, the prescription
 * can be changed only through the PrescriptionEntity property, which also updates that
 * prescription's collection of these rows.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.PrescriptionMedicationWarningIgnoreList. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.PrescriptionMedicationWarningIgnoreList")]
    public partial class PrescriptionMedicationWarningIgnoreListEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every change notice, so a PropertyChanging listener cannot
        /// tell from it which property is about to change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _PrescriptionId;
        private Guid _DiscontinuationId;
        private EntityRef<PrescriptionEntity> _PrescriptionEntity;

        public PrescriptionMedicationWarningIgnoreListEntity()
        {
            // The link starts empty, with no prescription loaded or assigned, so PrescriptionId
            // can still be set directly until it is filled.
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
                // Assigning an equal value raises no events, so the tracker never records a change
                // that leaves the data as it was.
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
                    // Once the link holds a prescription, setting the key directly would let key
                    // and link disagree, so this throws before any event fires or any field
                    // changes.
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

        [Column(Storage = "_DiscontinuationId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid DiscontinuationId
        {
            get { return this._DiscontinuationId; }
            set
            {
                if (this._DiscontinuationId != value)
                {
                    this.SendPropertyChanging();
                    this._DiscontinuationId = value;
                    this.SendPropertyChanged("DiscontinuationId");
                }
            }
        }

        [Association(Name = "PrescriptionEntity_PrescriptionMedicationWarningIgnoreListEntity", Storage = "_PrescriptionEntity", ThisKey = "PrescriptionId", OtherKey = "Id", IsForeignKey = true)]
        public PrescriptionEntity PrescriptionEntity
        {
            get { return this._PrescriptionEntity.Entity; }
            set
            {
                var previousValue = this._PrescriptionEntity.Entity;
                // The second test lets the first assignment through even when it equals the
                // current null, so assigning null to a fresh object still marks the link as
                // assigned.
                if (previousValue != value || !this._PrescriptionEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The link is cleared before the old prescription's collection drops this
                        // row, so the reference is already null while that collection changes.
                        this._PrescriptionEntity.Entity = null;
                        previousValue.PrescriptionMedicationWarningIgnoreListEntities.Remove(this);
                    }

                    this._PrescriptionEntity.Entity = value;
                    if (value != null)
                    {
                        value.PrescriptionMedicationWarningIgnoreListEntities.Add(this);
                        // The key is copied straight into the field, skipping the PrescriptionId
                        // setter and its guard. For example, assigning a prescription whose Id is
                        // X leaves PrescriptionId equal to X.
                        this._PrescriptionId = value.Id;
                    }
                    else
                    {
                        // Detaching resets the key to the default Guid along with the link.
                        this._PrescriptionId = default(Guid);
                    }
                    this.SendPropertyChanged("PrescriptionEntity");
                }
            }
        }


        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the null-conditional call does nothing, so a detached object
            // works without a tracker.
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
