/*
 * Maps one row of dbo.PredefinedReportFilters for LINQ to SQL and links it to its parent
 * PredefinedReportEntity. Each property setter changes only when the new value differs, raising
 * PropertyChanging with a shared unnamed argument before the write and PropertyChanged with the
 * property name after it, which lets a DataContext track edits without keeping snapshots. ReportId
 * and the PredefinedReportEntity association describe the same link. After the parent has been
 * loaded or assigned, the link can only be changed through the association property, which keeps
 * both sides of the relationship and the key field in step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [Table(Name = @"dbo.PredefinedReportFilters")]
    public class PredefinedReportFilterEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by every PropertyChanging notification, so listeners are not told
        /// which property is about to change and no new argument object is allocated per write.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private System.Guid _Id;
        
        private System.Guid _ReportId;
        
        private string _FilterType;
        
        private System.Nullable<bool> _ShowFilter;
        
        private System.Nullable<bool> _MultipleSelection;
        
        private System.Nullable<bool> _Required;
        
        private string _FilterItem;
        
        private System.Nullable<bool> _IsSelected;
        
        /// <summary>
        /// Holds the parent report lazily; HasLoadedOrAssignedValue separates "never loaded or set"
        /// from "set to null", and the ReportId and association setters both depend on that
        /// distinction.
        /// </summary>
        private EntityRef<PredefinedReportEntity> _PredefinedReportEntity;

        public PredefinedReportFilterEntity()
        {
            // Starts unloaded with no entity, so ReportId can still be set directly until the
            // association is read from the database or assigned.
            this._PredefinedReportEntity = default(EntityRef<PredefinedReportEntity>);
        }
        
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Assigning an equal value raises no events, so the row is not marked as changed.
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        [Column(Storage = "_ReportId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid ReportId
        {
            get
            {
                return this._ReportId;
            }
            set
            {
                if ((this._ReportId != value))
                {
                    // Once the parent reference is loaded or assigned, changing the key directly
                    // would leave it disagreeing with the referenced entity, so it throws; e.g. a
                    // filter read with its report must be moved by assigning a different
                    // PredefinedReportEntity instead.
                    if (this._PredefinedReportEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ReportId = value;
                    this.SendPropertyChanged("ReportId");
                }
            }
        }
        
        /// <summary>
        /// CanBeNull = false makes LINQ to SQL treat null here as invalid, unlike the nullable
        /// FilterItem column.
        /// </summary>
        [Column(Storage = "_FilterType", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string FilterType
        {
            get
            {
                return this._FilterType;
            }
            set
            {
                if ((this._FilterType != value))
                {
                    this.SendPropertyChanging();
                    this._FilterType = value;
                    this.SendPropertyChanged("FilterType");
                }
            }
        }
        
        [Column(Storage = "_ShowFilter", DbType = "Bit")]
        public System.Nullable<bool> ShowFilter
        {
            get
            {
                return this._ShowFilter;
            }
            set
            {
                if ((this._ShowFilter != value))
                {
                    this.SendPropertyChanging();
                    this._ShowFilter = value;
                    this.SendPropertyChanged("ShowFilter");
                }
            }
        }
        
        [Column(Storage = "_MultipleSelection", DbType = "Bit")]
        public System.Nullable<bool> MultipleSelection
        {
            get
            {
                return this._MultipleSelection;
            }
            set
            {
                if ((this._MultipleSelection != value))
                {
                    this.SendPropertyChanging();
                    this._MultipleSelection = value;
                    this.SendPropertyChanged("MultipleSelection");
                }
            }
        }
        
        [Column(Storage = "_Required", DbType = "Bit")]
        public System.Nullable<bool> Required
        {
            get
            {
                return this._Required;
            }
            set
            {
                if ((this._Required != value))
                {
                    this.SendPropertyChanging();
                    this._Required = value;
                    this.SendPropertyChanged("Required");
                }
            }
        }
        
        [Column(Storage = "_FilterItem", DbType = "VarChar(50)")]
        public string FilterItem
        {
            get
            {
                return this._FilterItem;
            }
            set
            {
                if ((this._FilterItem != value))
                {
                    this.SendPropertyChanging();
                    this._FilterItem = value;
                    this.SendPropertyChanged("FilterItem");
                }
            }
        }
        
        [Column(Storage = "_IsSelected", DbType = "Bit")]
        public System.Nullable<bool> IsSelected
        {
            get
            {
                return this._IsSelected;
            }
            set
            {
                if ((this._IsSelected != value))
                {
                    this.SendPropertyChanging();
                    this._IsSelected = value;
                    this.SendPropertyChanged("IsSelected");
                }
            }
        }
        
        [Association(Name = "PredefinedReportEntity_PredefinedReportFilterEntity", Storage = "_PredefinedReportEntity", ThisKey = "ReportId", OtherKey = "Id", IsForeignKey = true)]
        public PredefinedReportEntity PredefinedReportEntity
        {
            get
            {
                return this._PredefinedReportEntity.Entity;
            }
            set
            {
                PredefinedReportEntity previousValue = this._PredefinedReportEntity.Entity;
                // Also runs when the value is unchanged but the reference has never been loaded or
                // assigned, so assigning null to a fresh entity still marks the reference as
                // assigned and resets ReportId.
                if (((previousValue != value) 
                            || (this._PredefinedReportEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The old reference is cleared before this filter is removed from the old
                        // parent's collection, so the two sides stay consistent while the removal
                        // runs.
                        this._PredefinedReportEntity.Entity = null;
                        previousValue.PredefinedReportFilterEntities.Remove(this);
                    }
                    this._PredefinedReportEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PredefinedReportFilterEntities.Add(this);
                        // Writes the field rather than the ReportId property, because that setter
                        // would throw now that the reference holds an assigned value; no separate
                        // ReportId notification is raised.
                        this._ReportId = value.Id;
                    }
                    else
                    {
                        // A null parent resets the key to default(Guid), which no longer refers to
                        // any report.
                        this._ReportId = default(System.Guid);
                    }
                    this.SendPropertyChanged("PredefinedReportEntity");
                }
            }
        }
        


        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called before each field write so a tracking context can record the entity as about to
        /// change; virtual so derived types can change how notifications are raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing notification, this one creates a new argument on each call that
        /// carries the property name.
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
