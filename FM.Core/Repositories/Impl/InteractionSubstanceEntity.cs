/*
 * Maps a row of dbo.InteractionSubstances for LINQ to SQL and keeps both sides of its two
 * associations in step. One side is the owning InteractionEntity, reached through the
 * InteractionId foreign key. The other is the set of InteractionSubstanceActiveIngredientEntity
 * rows whose InteractionSubstanceId points back at this row's Id. Column setters raise
 * PropertyChanging and PropertyChanged around every real change. The InteractionEntity setter
 * moves this object between parents' InteractionSubstanceEntities collections and copies the
 * parent's Id into the key field. The EntitySet built in the constructor calls the attach and
 * detach handlers, so adding or removing an ingredient sets or clears that ingredient's reference
 * back to this substance.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    /// <summary>
    /// No column sets UpdateCheck and there is no version column, so on update or delete LINQ to
    /// SQL compares each mapped column's original value, and a row changed elsewhere since it was
    /// read produces a change conflict.
    /// </summary>
    [Table(Name = "dbo.InteractionSubstances")]
    public class InteractionSubstanceEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private fields

        /// <summary>Backing field for Id</summary>
        private int _Id;

        /// <summary>Backing field for InteractionId</summary>
        private int _InteractionId;

        /// <summary>Backing field for SubstanceGroup</summary>
        private string _SubstanceGroup;

        /// <summary>Backing field for SubstanceGroupName</summary>
        private string _SubstanceGroupName;

        /// <summary>Backing field for SubstanceName</summary>
        private string _SubstanceName;

        /// <summary>Backing field for Atc</summary>
        private string _Atc;

        /// <summary>Backing field for SubstanceIdentification</summary>
        private string _SubstanceIdentification;

        /// <summary>Backing field for InteractionSubstanceActiveIngredientEntities</summary>
        private EntitySet<InteractionSubstanceActiveIngredientEntity> _InteractionSubstanceActiveIngredientEntities;

        /// <summary>Backing field for InteractionEntity</summary>
        private EntityRef<InteractionEntity> _InteractionEntity;

        #endregion

        /// <summary>
        /// The EntitySet must be created with the attach and detach callbacks before any ingredient
        /// is added, since they keep each ingredient's back-reference pointing here. The EntityRef
        /// starts empty, with HasLoadedOrAssignedValue false until the parent is loaded or
        /// assigned.
        /// </summary>
        public InteractionSubstanceEntity()
        {
            _InteractionSubstanceActiveIngredientEntities =
                new EntitySet<InteractionSubstanceActiveIngredientEntity>(
                    attach_InteractionSubstanceActiveIngredientEntities,
                    detach_InteractionSubstanceActiveIngredientEntities);
            _InteractionEntity = default(EntityRef<InteractionEntity>);
        }

        #region Column mappings

        /// <summary>Column mapping for Id</summary>
        [Column(Storage = "_Id", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int Id
        {
            // Id is not marked database-generated, so whatever value is set here is the key that
            // gets inserted.
            get => _Id;
            set
            {
                if (_Id != value)
                {
                    SendPropertyChanging();
                    _Id = value;
                    SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>Column mapping for InteractionId</summary>
        [Column(Storage = "_InteractionId", DbType = "Int NOT NULL")]
        public int InteractionId
        {
            get => _InteractionId;
            set
            {
                if (_InteractionId != value)
                {
                    // Once the parent reference is loaded or assigned, the key may only change
                    // through the InteractionEntity property. Writing it here would let the key
                    // and the referenced parent disagree, so the setter throws instead.
                    if (_InteractionEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    SendPropertyChanging();
                    _InteractionId = value;
                    SendPropertyChanged("InteractionId");
                }
            }
        }

        /// <summary>Column mapping for SubstanceGroup</summary>
        [Column(Storage = "_SubstanceGroup", DbType = "NChar(1)")]
        public string SubstanceGroup
        {
            get => _SubstanceGroup;
            set
            {
                if (_SubstanceGroup != value)
                {
                    SendPropertyChanging();
                    _SubstanceGroup = value;
                    SendPropertyChanged("SubstanceGroup");
                }
            }
        }

        /// <summary>Column mapping for SubstanceGroupName</summary>
        [Column(Storage = "_SubstanceGroupName", DbType = "NVarChar(MAX)")]
        public string SubstanceGroupName
        {
            get => _SubstanceGroupName;
            set
            {
                if (_SubstanceGroupName != value)
                {
                    SendPropertyChanging();
                    _SubstanceGroupName = value;
                    SendPropertyChanged("SubstanceGroupName");
                }
            }
        }

        /// <summary>Column mapping for SubstanceName</summary>
        [Column(Storage = "_SubstanceName", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string SubstanceName
        {
            get => _SubstanceName;
            set
            {
                if (_SubstanceName != value)
                {
                    SendPropertyChanging();
                    _SubstanceName = value;
                    SendPropertyChanged("SubstanceName");
                }
            }
        }

        /// <summary>Column mapping for Atc</summary>
        [Column(Storage = "_Atc", DbType = "VarChar(50)")]
        public string Atc
        {
            get => _Atc;
            set
            {
                if (_Atc != value)
                {
                    SendPropertyChanging();
                    _Atc = value;
                    SendPropertyChanged("Atc");
                }
            }
        }

        /// <summary>Column mapping for SubstanceIdentification</summary>
        [Column(Storage = "_SubstanceIdentification", DbType = "VarChar(64) NOT NULL", CanBeNull = false)]
        public string SubstanceIdentification
        {
            get => _SubstanceIdentification;
            set
            {
                if (_SubstanceIdentification != value)
                {
                    SendPropertyChanging();
                    _SubstanceIdentification = value;
                    SendPropertyChanged("SubstanceIdentification");
                }
            }
        }

        #endregion

        #region Association properties

        /// <summary>Association mapping for Id</summary>
        [Association(Name = "InteractionSubstanceEntity_InteractionSubstanceActiveIngredientEntity",
            Storage = "_InteractionSubstanceActiveIngredientEntities", ThisKey = "Id",
            OtherKey = "InteractionSubstanceId")]
        public EntitySet<InteractionSubstanceActiveIngredientEntity> InteractionSubstanceActiveIngredientEntities
        {
            get => _InteractionSubstanceActiveIngredientEntities;
            // Assign replaces the contents of the existing set rather than the set object, so the
            // attach and detach callbacks stay wired to this instance.
            set => _InteractionSubstanceActiveIngredientEntities.Assign(value);
        }

        /// <summary>Association mapping for InteractionId</summary>
        [Association(Name = "InteractionEntity_InteractionSubstanceEntity", Storage = "_InteractionEntity",
            ThisKey = "InteractionId", OtherKey = "Id", IsForeignKey = true)]
        public InteractionEntity InteractionEntity
        {
            get => _InteractionEntity.Entity;
            set
            {
                var previousValue = _InteractionEntity.Entity;
                // The second condition lets an assignment through even when it equals the current
                // value if nothing has been loaded yet. For example, setting null on a fresh
                // object still marks the reference as assigned.
                if (previousValue != value || _InteractionEntity.HasLoadedOrAssignedValue == false)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before the removal, so if Remove calls back
                        // into this setter, it finds no previous parent and does not try to remove
                        // again.
                        _InteractionEntity.Entity = null;
                        previousValue.InteractionSubstanceEntities.Remove(this);
                    }

                    _InteractionEntity.Entity = value;
                    if (value != null)
                    {
                        value.InteractionSubstanceEntities.Add(this);
                        // Writes the field directly because the InteractionId setter would now
                        // throw, the reference being assigned; no InteractionId change event is
                        // raised. A parent whose Id is 42 gives _InteractionId 42, while assigning
                        // null resets it to 0.
                        _InteractionId = value.Id;
                    }
                    else
                    {
                        _InteractionId = default(int);
                    }

                    SendPropertyChanged("InteractionEntity");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanging, INotifyPropertyChanged Members

        /// <summary>
        /// One shared, nameless argument object serves every PropertyChanging call, which is enough
        /// for a tracker that only needs to know this object is about to change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(string.Empty);

        /// <summary>Occurs when a property value is about to change</summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>Occurs when a property value has changed</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging ()
        {
            // The local copy keeps a listener removed after the null check from causing a
            // NullReferenceException on the call.
            var h = PropertyChanging;
            if (h != null)
            {
                h(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged (string propertyName)
        {
            var h = PropertyChanged;
            if (h != null)
            {
                h(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Attachment handlers

        /// <summary>
        /// Called by the EntitySet when an ingredient is added. PropertyChanging is raised on this
        /// substance first, and then the ingredient's back-reference is pointed here.
        /// </summary>
        private void attach_InteractionSubstanceActiveIngredientEntities(
            InteractionSubstanceActiveIngredientEntity entity)
        {
            SendPropertyChanging();
            entity.InteractionSubstanceEntity = this;
        }

        /// <summary>
        /// Called by the EntitySet when an ingredient is removed; it clears the ingredient's
        /// reference to this substance so neither side still lists the other.
        /// </summary>
        private void detach_InteractionSubstanceActiveIngredientEntities(
            InteractionSubstanceActiveIngredientEntity entity)
        {
            SendPropertyChanging();
            entity.InteractionSubstanceEntity = null;
        }

        #endregion
    }
}
