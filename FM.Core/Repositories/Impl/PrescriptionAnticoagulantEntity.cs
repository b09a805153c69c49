/*
 * Maps one row of dbo.PrescriptionAnticoagulants through LINQ to SQL attributes: INR levels,
 * dosing unit, dates, free text and the key of its prescription version. The primary key
 * PrescriptionVersionId is also the foreign key to PrescriptionVersionEntity. Each side therefore
 * holds a single reference to the other rather than a collection, which makes the link one-to-one.
 * Column setters follow one order: skip equal values, then Changing hook, PropertyChanging, field
 * write, PropertyChanged and Changed hook. The association setter updates both references and
 * copies the version's Id into the key.
 */
namespace FM.Core.Repositories.Impl
{
    using Repositories;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.ComponentModel;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionAnticoagulants")]
    public partial class PrescriptionAnticoagulantEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name is used for every PropertyChanging
        /// raise, so listeners cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Serves as both the row's identity and the link to its prescription version, so at most
        /// one row of this table exists per version.
        /// </summary>
        private System.Guid _PrescriptionVersionId;
        
        private decimal _AnbInrNivaInitial;
        
        private decimal _AnbInrNivaFinal;
        
        private System.Nullable<char> _DoseringUnit;
        
        private System.DateTime _ControlDate;
        
        private string _Commentary;
        
        private System.DateTime _DosingDate;
        
        private System.Nullable<decimal> _Inr;
        
        private System.Nullable<System.DateTime> _DateCurrentInrControl;
        
        private System.Nullable<System.DateTime> _DateNextInrControl;
        
        /// <summary>
        /// Holds the prescription version reached through PrescriptionVersionId and records whether
        /// it was loaded or assigned, which the key setter checks.
        /// </summary>
        private EntityRef<PrescriptionVersionEntity> _PrescriptionVersionEntity;
        
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks left without a body are removed by the compiler along with their calls.
    /// </summary>
    partial void OnCreated();
    partial void OnPrescriptionVersionIdChanging(System.Guid value);
    partial void OnPrescriptionVersionIdChanged();
    partial void OnAnbInrNivaInitialChanging(decimal value);
    partial void OnAnbInrNivaInitialChanged();
    partial void OnAnbInrNivaFinalChanging(decimal value);
    partial void OnAnbInrNivaFinalChanged();
    partial void OnDoseringUnitChanging(System.Nullable<char> value);
    partial void OnDoseringUnitChanged();
    partial void OnControlDateChanging(System.DateTime value);
    partial void OnControlDateChanged();
    partial void OnCommentaryChanging(string value);
    partial void OnCommentaryChanged();
    partial void OnDosingDateChanging(System.DateTime value);
    partial void OnDosingDateChanged();
    partial void OnInrChanging(System.Nullable<decimal> value);
    partial void OnInrChanged();
    partial void OnDateCurrentInrControlChanging(System.Nullable<System.DateTime> value);
    partial void OnDateCurrentInrControlChanged();
    partial void OnDateNextInrControlChanging(System.Nullable<System.DateTime> value);
    partial void OnDateNextInrControlChanged();
    #endregion
        
        /// <summary>
        /// Starts the association empty (nothing loaded or assigned) so the key can still be set
        /// directly before the OnCreated hook and afterwards.
        /// </summary>
        public PrescriptionAnticoagulantEntity()
        {
            this._PrescriptionVersionEntity = default(EntityRef<PrescriptionVersionEntity>);
            OnCreated();
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriptionVersionId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid PrescriptionVersionId
        {
            get
            {
                return this._PrescriptionVersionId;
            }
            set
            {
                if ((this._PrescriptionVersionId != value))
                {
                    // The key cannot change once the version reference is loaded or assigned,
                    // since key and reference would then disagree; set PrescriptionVersionEntity
                    // instead.
                    if (this._PrescriptionVersionEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnPrescriptionVersionIdChanging(value);
                    this.SendPropertyChanging();
                    this._PrescriptionVersionId = value;
                    this.SendPropertyChanged("PrescriptionVersionId");
                    this.OnPrescriptionVersionIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to a NOT NULL Decimal(18,2) column; this setter checks no range and does not
        /// round.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnbInrNivaInitial", DbType="Decimal(18,2) NOT NULL")]
        public decimal AnbInrNivaInitial
        {
            get
            {
                return this._AnbInrNivaInitial;
            }
            set
            {
                if ((this._AnbInrNivaInitial != value))
                {
                    this.OnAnbInrNivaInitialChanging(value);
                    this.SendPropertyChanging();
                    this._AnbInrNivaInitial = value;
                    this.SendPropertyChanged("AnbInrNivaInitial");
                    this.OnAnbInrNivaInitialChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnbInrNivaFinal", DbType="Decimal(18,2) NOT NULL")]
        public decimal AnbInrNivaFinal
        {
            get
            {
                return this._AnbInrNivaFinal;
            }
            set
            {
                if ((this._AnbInrNivaFinal != value))
                {
                    this.OnAnbInrNivaFinalChanging(value);
                    this.SendPropertyChanging();
                    this._AnbInrNivaFinal = value;
                    this.SendPropertyChanged("AnbInrNivaFinal");
                    this.OnAnbInrNivaFinalChanged();
                }
            }
        }
        
        /// <summary>
        /// A single nullable character; null against null is equal, so clearing an already empty
        /// unit raises nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoseringUnit", DbType="Char(1)")]
        public System.Nullable<char> DoseringUnit
        {
            get
            {
                return this._DoseringUnit;
            }
            set
            {
                if ((this._DoseringUnit != value))
                {
                    this.OnDoseringUnitChanging(value);
                    this.SendPropertyChanging();
                    this._DoseringUnit = value;
                    this.SendPropertyChanged("DoseringUnit");
                    this.OnDoseringUnitChanged();
                }
            }
        }
        
        /// <summary>
        /// Non-nullable, so an object that never had this set holds DateTime's default rather than
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ControlDate", DbType="DateTime NOT NULL")]
        public System.DateTime ControlDate
        {
            get
            {
                return this._ControlDate;
            }
            set
            {
                if ((this._ControlDate != value))
                {
                    this.OnControlDateChanging(value);
                    this.SendPropertyChanging();
                    this._ControlDate = value;
                    this.SendPropertyChanged("ControlDate");
                    this.OnControlDateChanged();
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX), nullable; string comparison is by content, so an equal string raises no
        /// events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commentary", DbType="NVarChar(MAX)")]
        public string Commentary
        {
            get
            {
                return this._Commentary;
            }
            set
            {
                if ((this._Commentary != value))
                {
                    this.OnCommentaryChanging(value);
                    this.SendPropertyChanging();
                    this._Commentary = value;
                    this.SendPropertyChanged("Commentary");
                    this.OnCommentaryChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DosingDate", DbType="DateTime NOT NULL")]
        public System.DateTime DosingDate
        {
            get
            {
                return this._DosingDate;
            }
            set
            {
                if ((this._DosingDate != value))
                {
                    this.OnDosingDateChanging(value);
                    this.SendPropertyChanging();
                    this._DosingDate = value;
                    this.SendPropertyChanged("DosingDate");
                    this.OnDosingDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Decimal equality ignores scale, so 2.50m assigned over a stored 2.5m counts as equal and
        /// raises nothing; null against a number counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inr", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Inr
        {
            get
            {
                return this._Inr;
            }
            set
            {
                if ((this._Inr != value))
                {
                    this.OnInrChanging(value);
                    this.SendPropertyChanging();
                    this._Inr = value;
                    this.SendPropertyChanged("Inr");
                    this.OnInrChanged();
                }
            }
        }
        
        /// <summary>
        /// Nullable like DateNextInrControl, so either INR control date can be left empty while
        /// ControlDate and DosingDate cannot.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCurrentInrControl", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateCurrentInrControl
        {
            get
            {
                return this._DateCurrentInrControl;
            }
            set
            {
                if ((this._DateCurrentInrControl != value))
                {
                    this.OnDateCurrentInrControlChanging(value);
                    this.SendPropertyChanging();
                    this._DateCurrentInrControl = value;
                    this.SendPropertyChanged("DateCurrentInrControl");
                    this.OnDateCurrentInrControlChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateNextInrControl", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateNextInrControl
        {
            get
            {
                return this._DateNextInrControl;
            }
            set
            {
                if ((this._DateNextInrControl != value))
                {
                    this.OnDateNextInrControlChanging(value);
                    this.SendPropertyChanging();
                    this._DateNextInrControl = value;
                    this.SendPropertyChanged("DateNextInrControl");
                    this.OnDateNextInrControlChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionVersionEntity_PrescriptionAnticoagulantEntity", Storage="_PrescriptionVersionEntity", ThisKey="PrescriptionVersionId", OtherKey="Id", IsForeignKey=true)]
        public PrescriptionVersionEntity PrescriptionVersionEntity
        {
            get
            {
                return this._PrescriptionVersionEntity.Entity;
            }
            set
            {
                PrescriptionVersionEntity previousValue = this._PrescriptionVersionEntity.Entity;
                // Also passes when the same value is given but nothing has been loaded or
                // assigned, so the first assignment always runs.
                if (((previousValue != value) 
                            || (this._PrescriptionVersionEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clears this side before telling the old version, so any call back into
                        // this setter from that version finds a null reference and returns.
                        this._PrescriptionVersionEntity.Entity = null;
                        previousValue.PrescriptionAnticoagulantEntity = null;
                    }
                    this._PrescriptionVersionEntity.Entity = value;
                    if ((value != null))
                    {
                        // Setting the version's reference back to this may call back into this
                        // setter; at that point the reference already equals value and is
                        // assigned, so the call returns at once.
                        value.PrescriptionAnticoagulantEntity = this;
                        // The key is written to the field directly, because the
                        // PrescriptionVersionId setter would throw now that the reference is
                        // assigned; no key events or hooks fire.
                        this._PrescriptionVersionId = value.Id;
                    }
                    else
                    {
                        this._PrescriptionVersionId = default(System.Guid);
                    }
                    this.SendPropertyChanged("PrescriptionVersionEntity");
                }
            }
        }
        
        /// <summary>
        /// Raised with the shared empty-name arguments before each change, so subscribers learn
        /// only that this object is about to change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a subclass can alter notification; does nothing when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds new arguments carrying the property name on every raise.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
