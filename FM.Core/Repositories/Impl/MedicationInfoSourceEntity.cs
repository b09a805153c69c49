/*
 * Maps one row of the MedicationInfoSources table to a LINQ to SQL entity that belongs to one
 * medication review through MedicationReviewId. The review link is held both as that key and as an
 * EntityRef. The reference setter keeps the two in step and adds or removes this row in the
 * review's MedicationInfoSourceEntities collection. Column setters write only on a real change,
 * raising PropertyChanging before the write and PropertyChanged after it.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.MedicationInfoSources. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.MedicationInfoSources")]
    public partial class MedicationInfoSourceEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared nameless PropertyChanging argument, reused by every property so each change
        /// avoids an allocation.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _MedicationReviewId;
        private string _InformationSource;
        /// <summary>
        /// Starts with neither a loaded nor an assigned value, which is the only state in which
        /// MedicationReviewId can be written directly.
        /// </summary>
        private EntityRef<MedicationReviewEntity> _MedicationReviewEntity;

        public MedicationInfoSourceEntity()
        {
            this._MedicationReviewEntity = default(EntityRef<MedicationReviewEntity>);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No IsDbGenerated flag, so this Guid is the key written on insert; for a new instance it
        /// is Guid.Empty unless assigned.
        /// </summary>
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

        /// <summary>
        /// NOT NULL key to the owning review; a new instance holds Guid.Empty until the key or the
        /// reference is set.
        /// </summary>
        [Column(Storage = "_MedicationReviewId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid MedicationReviewId
        {
            get { return this._MedicationReviewId; }
            set
            {
                if (this._MedicationReviewId != value)
                {
                    // Once the review reference is loaded or assigned, writing the key here would
                    // let it disagree with that reference, so the review must be changed through
                    // MedicationReviewEntity.
                    if (this._MedicationReviewEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._MedicationReviewId = value;
                    this.SendPropertyChanged("MedicationReviewId");
                }
            }
        }

        /// <summary>
        /// The source the reviewer consulted (MedicationInfoSource.InformationSource, the code the review screen
        /// offers).
        /// </summary>
        [Column(Storage = "_InformationSource", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string InformationSource
        {
            get { return this._InformationSource; }
            set
            {
                // The column is NOT NULL, so a value must be present before the row is written;
                // the comparison treats null and an empty string as different values.
                if (this._InformationSource != value)
                {
                    this.SendPropertyChanging();
                    this._InformationSource = value;
                    this.SendPropertyChanged("InformationSource");
                }
            }
        }

        [Association(Name = "MedicationReviewEntity_MedicationInfoSourceEntity", Storage = "_MedicationReviewEntity", ThisKey = "MedicationReviewId", OtherKey = "Id", IsForeignKey = true)]
        public MedicationReviewEntity MedicationReviewEntity
        {
            get { return this._MedicationReviewEntity.Entity; }
            set
            {
                var previousValue = this._MedicationReviewEntity.Entity;
                // The second test lets a first assignment run even when nothing changes, so
                // assigning null to a never-loaded reference still marks it assigned and blocks
                // later direct writes to MedicationReviewId.
                if (previousValue != value || !this._MedicationReviewEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before the old review's collection changes, so
                        // a call back into this setter during that removal finds no previous
                        // review to remove again.
                        this._MedicationReviewEntity.Entity = null;
                        previousValue.MedicationInfoSourceEntities.Remove(this);
                    }

                    this._MedicationReviewEntity.Entity = value;
                    if (value != null)
                    {
                        value.MedicationInfoSourceEntities.Add(this);
                        // Writes the field rather than the property, whose guard would throw now
                        // that the reference holds a value; no separate MedicationReviewId event
                        // is raised.
                        this._MedicationReviewId = value.Id;
                    }
                    else
                    {
                        // Detaching from the review leaves Guid.Empty in a NOT NULL key column,
                        // and that is the key the row would be saved with unless another review is
                        // assigned.
                        this._MedicationReviewId = default(Guid);
                    }
                    this.SendPropertyChanged("MedicationReviewEntity");
                }
            }
        }


        /// <summary>
        /// Raised ahead of each field write so change tracking can record the old value; it does
        /// nothing when no listener is attached.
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
