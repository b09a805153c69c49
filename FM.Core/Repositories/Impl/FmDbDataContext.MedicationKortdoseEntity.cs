/*
 * Maps rows of the dbo.MedicationKortdoses table to objects for LINQ to SQL. Every property setter
 * compares the new value with the stored one, then raises PropertyChanging, stores the value and
 * raises PropertyChanged; this is how a DataContext notices edits. The two optional foreign keys,
 * FreetextMedicationId and PreparationId, are each paired with an EntityRef. The association
 * setters keep both sides in step by moving this row between the parents'
 * MedicationKortdoseEntities collections and copying the parent's Id into the key. Once a
 * reference is loaded or assigned, the raw key setter throws, so the relation must then be changed
 * through the entity property. Three read-only flags test MedicationType against characters from
 * MedicationTypeConverter.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Collections.Generic;
namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System;

    [Table(Name="dbo.MedicationKortdoses")]
    public class MedicationKortdoseEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging
        /// raise, so handlers learn that something is about to change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Primary key. The column is not marked as generated by the database, so the value must be
        /// assigned before the row is inserted; otherwise it stays Guid.Empty.
        /// </summary>
        private System.Guid _Id;
        
        private string _KortdoseValue;
        
        private string _MedicationId;
        
        private char _MedicationType;
        
        /// <summary>
        /// Null means the row has no free-text medication. When it is not null, it must match the
        /// Id of the entity held in _FreeTextMedicationEntity.
        /// </summary>
        private System.Nullable<System.Guid> _FreetextMedicationId;
        
        private System.Nullable<System.Guid> _PreparationId;
        
        private string _DosingUnit;

        private bool _IsFromFest;

        /// <summary>
        /// Holds the loaded or assigned parent rows. As default structs, these report
        /// HasLoadedOrAssignedValue as false until a parent is loaded or set.
        /// </summary>
        private EntityRef<FreeTextMedicationEntity> _FreeTextMedicationEntity;

        private EntityRef<PreparationEntity> _PreparationEntity;

        public MedicationKortdoseEntity()
        {
			// Both references start empty, so FreetextMedicationId and PreparationId can be set
			// directly until a parent entity is loaded or assigned.
			this._FreeTextMedicationEntity = default(EntityRef<FreeTextMedicationEntity>);
			this._PreparationEntity = default(EntityRef<PreparationEntity>);
        }
        
        [Column(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Assigning the value already held raises no events, so the entity is not reported
                // as changed.
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        [Column(Storage="_KortdoseValue", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string KortdoseValue
        {
            get
            {
                return this._KortdoseValue;
            }
            set
            {
                // String inequality here is ordinal, so a change only in letter case, such as
                // "1x2" to "1X2", still counts as a change and raises both events.
                if ((this._KortdoseValue != value))
                {
                    this.SendPropertyChanging();
                    this._KortdoseValue = value;
                    this.SendPropertyChanged("KortdoseValue");
                }
            }
        }
        
        [Column(Storage="_MedicationId", DbType="NVarChar(50)")]
        public string MedicationId
        {
            get
            {
                return this._MedicationId;
            }
            set
            {
                if ((this._MedicationId != value))
                {
                    this.SendPropertyChanging();
                    this._MedicationId = value;
                    this.SendPropertyChanged("MedicationId");
                }
            }
        }
        
        /// <summary>
        /// The NChar(1) column maps to a single char, which the three Is* flags of this class
        /// compare against.
        /// </summary>
        [Column(Storage="_MedicationType", DbType="NChar(1) NOT NULL")]
        public char MedicationType
        {
            get
            {
                return this._MedicationType;
            }
            set
            {
                if ((this._MedicationType != value))
                {
                    this.SendPropertyChanging();
                    this._MedicationType = value;
                    this.SendPropertyChanged("MedicationType");
                }
            }
        }
        
        [Column(Storage="_FreetextMedicationId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> FreetextMedicationId
        {
            get
            {
                return this._FreetextMedicationId;
            }
            set
            {
                if ((this._FreetextMedicationId != value))
                {
					// With a parent already loaded or assigned, a new raw key would contradict the
					// reference, so the setter throws ForeignKeyReferenceAlreadyHasValueException.
					// Change FreeTextMedicationEntity instead.
					if (this._FreeTextMedicationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._FreetextMedicationId = value;
                    this.SendPropertyChanged("FreetextMedicationId");
                }
            }
        }
        
        [Column(Storage="_PreparationId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> PreparationId
        {
            get
            {
                return this._PreparationId;
            }
            set
            {
                if ((this._PreparationId != value))
                {
					// This is the same guard as for the free-text key: after a preparation is
					// loaded or assigned, change PreparationEntity rather than this key.
					if (this._PreparationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._PreparationId = value;
                    this.SendPropertyChanged("PreparationId");
                }
            }
        }
        /// <summary>
        /// NOT NULL together with CanBeNull=false means a null DosingUnit cannot be saved, and
        /// NVarChar(5) limits it to five characters.
        /// </summary>
        [Column(Storage="_DosingUnit", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
        public string DosingUnit
        {
            get
            {
                return this._DosingUnit;
            }
            set
            {
                if ((this._DosingUnit != value))
                {
                    this.SendPropertyChanging();
                    this._DosingUnit = value;
                    this.SendPropertyChanged("DosingUnit");
                }
            }
        }
        [Column(Storage="_IsFromFest", DbType="Bit NOT NULL")]
        public bool IsFromFest
        {
            get
            {
                return this._IsFromFest;
            }
            set
            {
                if ((this._IsFromFest != value))
                {
                    this.SendPropertyChanging();
                    this._IsFromFest = value;
                    this.SendPropertyChanged("IsFromFest");
                }
            }
        }

        [Association(Name="FreeTextMedicationEntity_MedicationKortdoseEntity", Storage="_FreeTextMedicationEntity", ThisKey="FreetextMedicationId", OtherKey="Id", IsForeignKey=true)]
        public FreeTextMedicationEntity FreeTextMedicationEntity
        {
            get
            {
                return this._FreeTextMedicationEntity.Entity;
            }
            set
            {
                FreeTextMedicationEntity previousValue = this._FreeTextMedicationEntity.Entity;
                // The block also runs when the reference was never loaded or assigned, so even
                // assigning null marks it as assigned and resets the key.
                if (((previousValue != value) 
                            || (this._FreeTextMedicationEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection drops this
                        // row, so the row is detached on both sides before the new parent is
                        // attached.
                        this._FreeTextMedicationEntity.Entity = null;
                        previousValue.MedicationKortdoseEntities.Remove(this);
                    }
                    this._FreeTextMedicationEntity.Entity = value;
                    if ((value != null))
                    {
                        value.MedicationKortdoseEntities.Add(this);
                        // The key is written to the field, not through FreetextMedicationId, whose
                        // setter would throw now that the reference has a value. No separate
                        // change event is raised for the key.
                        this._FreetextMedicationId = value.Id;
                    }
                    else
                    {
                        // A null parent leaves the row with a null foreign key.
                        this._FreetextMedicationId = default(Nullable<System.Guid>);
                    }
                    this.SendPropertyChanged("FreeTextMedicationEntity");
                }
            }
        }
        
        [Association(Name="PreparationEntity_MedicationKortdoseEntity", Storage="_PreparationEntity", ThisKey="PreparationId", OtherKey="Id", IsForeignKey=true)]
        public PreparationEntity PreparationEntity
        {
            get
            {
                return this._PreparationEntity.Entity;
            }
            set
            {
                // These are the same steps as for FreeTextMedicationEntity: detach from the old
                // preparation, attach to the new one, and copy its Id, or null, into
                // _PreparationId without going through the throwing key setter.
                PreparationEntity previousValue = this._PreparationEntity.Entity;
                if (((previousValue != value) 
                            || (this._PreparationEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._PreparationEntity.Entity = null;
                        previousValue.MedicationKortdoseEntities.Remove(this);
                    }
                    this._PreparationEntity.Entity = value;
                    if ((value != null))
                    {
                        value.MedicationKortdoseEntities.Add(this);
                        this._PreparationId = value.Id;
                    }
                    else
                    {
                        this._PreparationId = default(Nullable<System.Guid>);
                    }
                    this.SendPropertyChanged("PreparationEntity");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // This is raised before a value is stored, and only when there are subscribers.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new argument object per call carries the name of the property that changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This is true only when MedicationType equals the character that
        /// MedicationTypeConverter.ToChar returns for MedicationType.Merkevare. The next two flags
        /// test Pakning and Virkestoff the same way, so at most one of the three is true for a
        /// given character if the converter maps them to different characters.
        /// </summary>
        public bool IsLegemiddelMerkevare => MedicationType == FM.Common.DataModel.MedicationTypeConverter.ToChar(FM.Common.DataModel.MedicationType.Merkevare);

        public bool IsLegemiddelpakning => MedicationType == FM.Common.DataModel.MedicationTypeConverter.ToChar(FM.Common.DataModel.MedicationType.Pakning);

        public bool IsVirkestoff => MedicationType == FM.Common.DataModel.MedicationTypeConverter.ToChar(FM.Common.DataModel.MedicationType.Virkestoff);
    }
}
