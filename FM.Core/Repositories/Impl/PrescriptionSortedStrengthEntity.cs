/*
 * Maps one strength entry of a prescription version: a position in Order, an optional numeric
 * strength and an optional unit text, tied to a version through PrescriptionVersionsId. Setting
 * the PrescriptionVersionEntity link copies that version's Id into the key and moves this entry
 * between the old and new versions' collections of sorted strengths. The key can be set directly
 * only while the link is neither loaded nor assigned. Every setter surrounds its write with
 * PropertyChanging and PropertyChanged so LINQ to SQL change tracking sees each real change.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.PrescriptionSortedStrength. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.PrescriptionSortedStrength")]
    public partial class PrescriptionSortedStrengthEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared args with an empty property name, reused for every changing notice, so listeners
        /// learn only that something on this object changes.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _PrescriptionVersionsId;
        private int _Order;
        private double? _StrengthValue;
        private string _StrengthUnit;
        private EntityRef<PrescriptionVersionEntity> _PrescriptionVersionEntity;

        public PrescriptionSortedStrengthEntity()
        {
            // The version link starts empty, so PrescriptionVersionsId is directly settable until
            // a version is assigned or loaded.
            this._PrescriptionVersionEntity = default(EntityRef<PrescriptionVersionEntity>);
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

        [Column(Storage = "_PrescriptionVersionsId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid PrescriptionVersionsId
        {
            get { return this._PrescriptionVersionsId; }
            set
            {
                if (this._PrescriptionVersionsId != value)
                {
                    // With the link filled, a direct key change would leave the key pointing
                    // somewhere other than the linked version, so it throws before any event or
                    // write.
                    if (this._PrescriptionVersionEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._PrescriptionVersionsId = value;
                    this.SendPropertyChanged("PrescriptionVersionsId");
                }
            }
        }

        /// <summary>
        /// Order is a plain NOT NULL int and defaults to 0 on a new object. Nothing here checks for
        /// duplicate or gapped positions among the entries of one version.
        /// </summary>
        [Column(Storage = "_Order", DbType = "Int NOT NULL")]
        public int Order
        {
            get { return this._Order; }
            set
            {
                if (this._Order != value)
                {
                    this.SendPropertyChanging();
                    this._Order = value;
                    this.SendPropertyChanged("Order");
                }
            }
        }

        /// <summary>
        /// The Float column allows NULL, so a strength may be absent as well as numeric.
        /// </summary>
        [Column(Storage = "_StrengthValue", DbType = "Float")]
        public double? StrengthValue
        {
            get { return this._StrengthValue; }
            set
            {
                // Lifted inequality on double? treats null against a number as a change and null
                // against null as no change. NaN is never equal to itself, so assigning NaN raises
                // events every time, even when NaN is already stored.
                if (this._StrengthValue != value)
                {
                    this.SendPropertyChanging();
                    this._StrengthValue = value;
                    this.SendPropertyChanged("StrengthValue");
                }
            }
        }

        [Column(Storage = "_StrengthUnit", DbType = "NVarChar(MAX)")]
        public string StrengthUnit
        {
            get { return this._StrengthUnit; }
            set
            {
                // String inequality compares contents, so an equal unit string raises no events.
                if (this._StrengthUnit != value)
                {
                    this.SendPropertyChanging();
                    this._StrengthUnit = value;
                    this.SendPropertyChanged("StrengthUnit");
                }
            }
        }

        [Association(Name = "PrescriptionVersionEntity_PrescriptionSortedStrengthEntity", Storage = "_PrescriptionVersionEntity", ThisKey = "PrescriptionVersionsId", OtherKey = "Id", IsForeignKey = true)]
        public PrescriptionVersionEntity PrescriptionVersionEntity
        {
            get { return this._PrescriptionVersionEntity.Entity; }
            set
            {
                var previousValue = this._PrescriptionVersionEntity.Entity;
                // The second test lets the first assignment through even when it equals the
                // current null, so assigning null to a fresh entry still marks the link as
                // assigned.
                if (previousValue != value || !this._PrescriptionVersionEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The link is cleared before the old version's collection drops this
                        // entry, so the reference is already null while that collection changes.
                        this._PrescriptionVersionEntity.Entity = null;
                        previousValue.PrescriptionSortedStrengthEntities.Remove(this);
                    }

                    this._PrescriptionVersionEntity.Entity = value;
                    if (value != null)
                    {
                        value.PrescriptionSortedStrengthEntities.Add(this);
                        // The key is set from the new version's Id through the field, skipping the
                        // key setter's guard. Linking a version whose Id is X gives
                        // PrescriptionVersionsId X.
                        this._PrescriptionVersionsId = value.Id;
                    }
                    else
                    {
                        // Detaching resets PrescriptionVersionsId to the default Guid.
                        this._PrescriptionVersionsId = default(Guid);
                    }
                    this.SendPropertyChanged("PrescriptionVersionEntity");
                }
            }
        }


        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the null-conditional call does nothing.
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
