/*
 * Maps rows of dbo.PrinterConfiguration to objects for LINQ to SQL. Each row holds a printer
 * choice with its input bin, paper and feed flags, and vertical and horizontal shifts, tied to a
 * computer name, a printout type and optionally a user. Setters raise PropertyChanging before and
 * PropertyChanged after a real change, so a DataContext can track edits. UserId is the optional
 * foreign key behind the UserEntity association. The association setter moves this row between
 * users' PrinterConfigurationEntities collections and copies the user's Id, while the raw key
 * setter refuses changes once a user is loaded or assigned.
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

    [Table(Name="dbo.PrinterConfiguration")]
    public class PrinterConfigurationEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared argument object with an empty property name is used for every
        /// PropertyChanging raise, so handlers are not told which property will change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _ComputerName;
        
        /// <summary>
        /// This is stored in a Char(1) NOT NULL column, so there is exactly one character per row.
        /// </summary>
        private char _PrintoutType;
        
        private string _Printer;
        
        private string _InputBin;
        
        private bool _IsPlainPaper;
        
        private bool _IsManualFeed;
        
        /// <summary>
        /// Null means the configuration is tied to no user. Otherwise it must match the Id of the
        /// user held in _UserEntity.
        /// </summary>
        private System.Nullable<System.Guid> _UserId;
        
        /// <summary>
        /// Primary key, declared after the other columns. It is not generated by the database, so
        /// callers must set it before inserting; otherwise it stays Guid.Empty.
        /// </summary>
        private System.Guid _Id;
        
        private System.Nullable<decimal> _VerticalShift;
        
        private System.Nullable<decimal> _HorizontalShift;
        
        private System.Nullable<System.DateTime> _LastChanged;
        
        /// <summary>
        /// As a default struct, HasLoadedOrAssignedValue is false until a user is loaded or
        /// assigned, which is what lets UserId be set directly.
        /// </summary>
        private EntityRef<UserEntity> _UserEntity;

        public PrinterConfigurationEntity()
        {
			this._UserEntity = default(EntityRef<UserEntity>);
        }
        
        [Column(Storage="_ComputerName", DbType="NVarChar(100)")]
        public string ComputerName
        {
            get
            {
                return this._ComputerName;
            }
            set
            {
                // Equal values raise no events, so reassigning the same name leaves the entity
                // unchanged. String comparison is ordinal, so a change only in letter case still
                // counts.
                if ((this._ComputerName != value))
                {
                    this.SendPropertyChanging();
                    this._ComputerName = value;
                    this.SendPropertyChanged("ComputerName");
                }
            }
        }
        
        [Column(Storage="_PrintoutType", DbType="Char(1) NOT NULL")]
        public char PrintoutType
        {
            get
            {
                return this._PrintoutType;
            }
            set
            {
                if ((this._PrintoutType != value))
                {
                    this.SendPropertyChanging();
                    this._PrintoutType = value;
                    this.SendPropertyChanged("PrintoutType");
                }
            }
        }
        
        /// <summary>
        /// NOT NULL with CanBeNull=false means a null Printer cannot be saved, and NVarChar(100)
        /// caps it at 100 characters.
        /// </summary>
        [Column(Storage="_Printer", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string Printer
        {
            get
            {
                return this._Printer;
            }
            set
            {
                if ((this._Printer != value))
                {
                    this.SendPropertyChanging();
                    this._Printer = value;
                    this.SendPropertyChanged("Printer");
                }
            }
        }
        
        [Column(Storage="_InputBin", DbType="NVarChar(100)")]
        public string InputBin
        {
            get
            {
                return this._InputBin;
            }
            set
            {
                if ((this._InputBin != value))
                {
                    this.SendPropertyChanging();
                    this._InputBin = value;
                    this.SendPropertyChanged("InputBin");
                }
            }
        }
        
        [Column(Storage="_IsPlainPaper", DbType="Bit NOT NULL")]
        public bool IsPlainPaper
        {
            get
            {
                return this._IsPlainPaper;
            }
            set
            {
                if ((this._IsPlainPaper != value))
                {
                    this.SendPropertyChanging();
                    this._IsPlainPaper = value;
                    this.SendPropertyChanged("IsPlainPaper");
                }
            }
        }
        
        [Column(Storage="_IsManualFeed", DbType="Bit NOT NULL")]
        public bool IsManualFeed
        {
            get
            {
                return this._IsManualFeed;
            }
            set
            {
                if ((this._IsManualFeed != value))
                {
                    this.SendPropertyChanging();
                    this._IsManualFeed = value;
                    this.SendPropertyChanged("IsManualFeed");
                }
            }
        }
        
        [Column(Storage="_UserId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
					// Once a user is loaded or assigned, changing the raw key would contradict it,
					// so ForeignKeyReferenceAlreadyHasValueException is thrown. Set UserEntity
					// instead.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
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
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// Decimal(4,2) keeps four digits, two of them after the point, so values run from -99.99
        /// to 99.99. For example, 1.255 cannot keep its third decimal and 150 does not fit.
        /// </summary>
        [Column(Storage="_VerticalShift", DbType="Decimal(4,2)")]
        public System.Nullable<decimal> VerticalShift
        {
            get
            {
                return this._VerticalShift;
            }
            set
            {
                if ((this._VerticalShift != value))
                {
                    this.SendPropertyChanging();
                    this._VerticalShift = value;
                    this.SendPropertyChanged("VerticalShift");
                }
            }
        }
        
        /// <summary>
        /// This has the same Decimal(4,2) range as VerticalShift; null stores no shift at all.
        /// </summary>
        [Column(Storage="_HorizontalShift", DbType="Decimal(4,2)")]
        public System.Nullable<decimal> HorizontalShift
        {
            get
            {
                return this._HorizontalShift;
            }
            set
            {
                if ((this._HorizontalShift != value))
                {
                    this.SendPropertyChanging();
                    this._HorizontalShift = value;
                    this.SendPropertyChanged("HorizontalShift");
                }
            }
        }
        
        /// <summary>
        /// Nothing in this class sets LastChanged, so it only changes when a caller assigns it.
        /// </summary>
        [Column(Storage="_LastChanged", DbType="DateTime")]
        public System.Nullable<System.DateTime> LastChanged
        {
            get
            {
                return this._LastChanged;
            }
            set
            {
                if ((this._LastChanged != value))
                {
                    this.SendPropertyChanging();
                    this._LastChanged = value;
                    this.SendPropertyChanged("LastChanged");
                }
            }
        }
        
        [Association(Name="UserEntity_PrinterConfigurationEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
        public UserEntity UserEntity
        {
            get
            {
                return this._UserEntity.Entity;
            }
            set
            {
                UserEntity previousValue = this._UserEntity.Entity;
                // This also runs when the reference was never loaded or assigned, so assigning
                // null the first time marks it assigned and clears UserId.
                if (((previousValue != value) 
                            || (this._UserEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference first, then removing this row from the old user's
                        // collection, detaches the row on both sides before a new user is
                        // attached.
                        this._UserEntity.Entity = null;
                        previousValue.PrinterConfigurationEntities.Remove(this);
                    }
                    this._UserEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PrinterConfigurationEntities.Add(this);
                        // The Id is written to the field, bypassing the UserId setter, which would
                        // throw now that the reference is set; no separate UserId event is raised.
                        this._UserId = value.Id;
                    }
                    else
                    {
                        // Without a user, the key becomes null.
                        this._UserId = default(Nullable<System.Guid>);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // This is only invoked when handlers exist, and they receive the shared empty-name
                // arguments.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Each call creates arguments carrying the name of the changed property.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
