/*
 * Maps one row of the dbo.LibRemovalsLists table, a link row that ties one LibRemovalEntity to one
 * PrescriptionEntity through two Guid foreign keys. Each foreign key has a raw key property and a
 * matching reference property. The reference setters remove the row from the old parent's
 * LibRemovalsListEntities, add it to the new parent's collection and copy the parent's Id into the
 * key field. Once a reference is loaded or assigned, setting its raw key throws, so the reference
 * properties are the only way to move a row between parents.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
    /// <summary>
    /// Each row belongs to exactly one removal and one prescription; both keys are NOT NULL.
    /// </summary>
    [Table(Name = "dbo.LibRemovalsLists")]
    public class LibRemovalsListEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared args with an empty property name, used for every changing notification from this
        /// class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private Guid _Id;

        private Guid _LibRemovalId;

        private Guid _PrescriptionId;

        /// <summary>
        /// Reference to the parent removal; it starts as default, so the LibRemovalId setter may
        /// change the key until this is loaded or set.
        /// </summary>
        private EntityRef<LibRemovalEntity> _LibRemovalEntity;

        /// <summary>
        /// Reference to the prescription, guarded in the same way for PrescriptionId.
        /// </summary>
        private EntityRef<PrescriptionEntity> _PrescriptionEntity;

        public LibRemovalsListEntity()
        {
            this._LibRemovalEntity = default(EntityRef<LibRemovalEntity>);
            this._PrescriptionEntity = default(EntityRef<PrescriptionEntity>);
        }

        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Equal values are ignored, so no events fire for a no-op write.
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LibRemovalId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid LibRemovalId
        {
            get
            {
                return this._LibRemovalId;
            }
            set
            {
                if ((this._LibRemovalId != value))
                {
                    // The key cannot drift from a loaded parent; after LibRemovalEntity is set,
                    // assigning a different LibRemovalId throws
                    // ForeignKeyReferenceAlreadyHasValueException.
                    if (this._LibRemovalEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._LibRemovalId = value;
                    this.SendPropertyChanged("LibRemovalId");
                }
            }
        }

        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrescriptionId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid PrescriptionId
        {
            get
            {
                return this._PrescriptionId;
            }
            set
            {
                if ((this._PrescriptionId != value))
                {
                    // Same guard for the prescription key once PrescriptionEntity has been loaded
                    // or assigned.
                    if (this._PrescriptionEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PrescriptionId = value;
                    this.SendPropertyChanged("PrescriptionId");
                }
            }
        }

        /// <summary>
        /// Child side of the association named like the collection on LibRemovalEntity, matching
        /// this LibRemovalId to the parent's Id.
        /// </summary>
        [System.Data.Linq.Mapping.AssociationAttribute(Name = "LibRemovalEntity_LibRemovalsListEntity", Storage = "_LibRemovalEntity", ThisKey = "LibRemovalId", OtherKey = "Id", IsForeignKey = true)]
        public LibRemovalEntity LibRemovalEntity
        {
            get
            {
                return this._LibRemovalEntity.Entity;
            }
            set
            {
                LibRemovalEntity previousValue = this._LibRemovalEntity.Entity;
                // The body also runs for an equal value when the reference was never loaded, so
                // the first assignment always marks it as assigned.
                if (((previousValue != value)
                            || (this._LibRemovalEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removal from the old parent's set, so
                        // the parent's detach callback sees a row that is already unlinked.
                        this._LibRemovalEntity.Entity = null;
                        previousValue.LibRemovalsListEntities.Remove(this);
                    }
                    this._LibRemovalEntity.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new parent's set runs its attach callback, which sets this
                        // same property again; the equality check then stops the recursion because
                        // the reference is already value.
                        value.LibRemovalsListEntities.Add(this);
                        // The key field is written directly, so only the LibRemovalEntity event
                        // fires; for a parent with Id G, LibRemovalId becomes G.
                        this._LibRemovalId = value.Id;
                    }
                    else
                    {
                        // With no parent, the key falls back to Guid.Empty.
                        this._LibRemovalId = default(Guid);
                    }
                    this.SendPropertyChanged("LibRemovalEntity");
                }
            }
        }

        [System.Data.Linq.Mapping.AssociationAttribute(Name = "PrescriptionEntity_LibRemovalsListEntity", Storage = "_PrescriptionEntity", ThisKey = "PrescriptionId", OtherKey = "Id", IsForeignKey = true)]
        public PrescriptionEntity PrescriptionEntity
        {
            get
            {
                return this._PrescriptionEntity.Entity;
            }
            set
            {
                // Same move sequence as LibRemovalEntity, but against the prescription's own
                // LibRemovalsListEntities collection.
                PrescriptionEntity previousValue = this._PrescriptionEntity.Entity;
                if (((previousValue != value)
                            || (this._PrescriptionEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._PrescriptionEntity.Entity = null;
                        previousValue.LibRemovalsListEntities.Remove(this);
                    }
                    this._PrescriptionEntity.Entity = value;
                    if ((value != null))
                    {
                        value.LibRemovalsListEntities.Add(this);
                        // Copies the prescription's Id into the key without running the guarded
                        // PrescriptionId setter.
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before any field changes, so subscribers observe the prior state.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object is built for each call because the property name varies.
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
