/*
 * Holds one row of dbo.PrescriptionActiveIngredients for LINQ to SQL, tied to its prescription by
 * both the PrescriptionId column and a PrescriptionEntity reference. The two are kept consistent
 * from the reference side. Setting PrescriptionEntity moves this row between the prescriptions'
 * PrescriptionActiveIngredientEntities collections and copies the prescription's Id into the key
 * field. Setting PrescriptionId directly is refused once the reference has been loaded or
 * assigned. Every setter acts only when the value differs, raising PropertyChanging before the
 * write and PropertyChanged after.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.PrescriptionActiveIngredients. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.PrescriptionActiveIngredients")]
    public partial class PrescriptionActiveIngredientEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _PrescriptionId;
        private string _ActiveIngredientId;
        private string _Name;
        private EntityRef<PrescriptionEntity> _PrescriptionEntity;

        public PrescriptionActiveIngredientEntity()
        {
            // The reference starts neither loaded nor assigned, which is the only state in which
            // PrescriptionId may still be set directly.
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
                    // Once a prescription is loaded or assigned, the key must follow that
                    // reference, so changing the Id alone throws before any event or write. To
                    // move the row, assign PrescriptionEntity instead.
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

        [Column(Storage = "_ActiveIngredientId", DbType = "NVarChar(MAX)")]
        public string ActiveIngredientId
        {
            get { return this._ActiveIngredientId; }
            set
            {
                // String != compares by value, so assigning an equal string held in another
                // instance raises no events, while a change of letter case does.
                if (this._ActiveIngredientId != value)
                {
                    this.SendPropertyChanging();
                    this._ActiveIngredientId = value;
                    this.SendPropertyChanged("ActiveIngredientId");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(MAX)")]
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

        [Association(Name = "PrescriptionEntity_PrescriptionActiveIngredientEntity", Storage = "_PrescriptionEntity", ThisKey = "PrescriptionId", OtherKey = "Id", IsForeignKey = true)]
        public PrescriptionEntity PrescriptionEntity
        {
            get { return this._PrescriptionEntity.Entity; }
            set
            {
                var previousValue = this._PrescriptionEntity.Entity;
                // The comparison is by reference. Reassigning the same prescription does nothing
                // once it is loaded, but the first assignment goes through even when it is null.
                if (previousValue != value || !this._PrescriptionEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before the row leaves the old collection. If
                        // that removal calls back into this setter with null, the guard then sees
                        // no change and stops.
                        this._PrescriptionEntity.Entity = null;
                        previousValue.PrescriptionActiveIngredientEntities.Remove(this);
                    }

                    this._PrescriptionEntity.Entity = value;
                    if (value != null)
                    {
                        value.PrescriptionActiveIngredientEntities.Add(this);
                        // The field is written directly because the PrescriptionId setter would
                        // throw now that the reference is assigned. For example, assigning a
                        // prescription with Id A makes PrescriptionId A, raising only the
                        // PrescriptionEntity events.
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
