/*
 * This is a LINQ to SQL mapped entity for a row of dbo.PreparationAllowedUnits. Each row has a
 * Guid key, a Guid foreign key to a preparation, and a strength unit of up to 50 characters. Each
 * column setter returns early when the new value equals the current one. Otherwise it runs the
 * partial Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged, and
 * then runs the Changed hook. The PreparationEntity association keeps PreparationId and the
 * preparation's PreparationAllowedUnitEntities collection in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PreparationAllowedUnits")]
    public partial class PreparationAllowedUnitEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// event, so a listener cannot learn from it which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _Id;

        private System.Guid _PreparationId;

        private string _StrengthUnit;

        /// <summary>
        /// HasLoadedOrAssignedValue on this reference tells apart a preparation that has not been
        /// loaded yet from one that was loaded or set to null.
        /// </summary>
        private EntityRef<PreparationEntity> _PreparationEntity;

        #region Extensibility Method Definitions
        /// <summary>
        /// If no other part of this partial class implements these methods, the calls to them in
        /// the setters and constructor do nothing.
        /// </summary>
        partial void OnCreated();
        partial void OnIdChanging(System.Guid value);
        partial void OnIdChanged();
        partial void OnPreparationIdChanging(System.Guid value);
        partial void OnPreparationIdChanged();
        partial void OnStrengthUnitChanging(string value);
        partial void OnStrengthUnitChanged();
        #endregion

        public PreparationAllowedUnitEntity()
        {
            this._PreparationEntity = default(EntityRef<PreparationEntity>);
            OnCreated();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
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
                    this.OnIdChanging(value);
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                    this.OnIdChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PreparationId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid PreparationId
        {
            get
            {
                return this._PreparationId;
            }
            set
            {
                if ((this._PreparationId != value))
                {
                    // Once the association is loaded or assigned, changing the key alone would
                    // leave it pointing at a different row than the reference, so the setter
                    // throws; set PreparationEntity instead.
                    if (this._PreparationEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnPreparationIdChanging(value);
                    this.SendPropertyChanging();
                    this._PreparationId = value;
                    this.SendPropertyChanged("PreparationId");
                    this.OnPreparationIdChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StrengthUnit", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string StrengthUnit
        {
            get
            {
                return this._StrengthUnit;
            }
            set
            {
                if ((this._StrengthUnit != value))
                {
                    this.OnStrengthUnitChanging(value);
                    this.SendPropertyChanging();
                    this._StrengthUnit = value;
                    this.SendPropertyChanged("StrengthUnit");
                    this.OnStrengthUnitChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "PreparationEntity_PreparationAllowedUnitEntity", Storage = "_PreparationEntity", ThisKey = "PreparationId", OtherKey = "Id", IsForeignKey = true)]
        public PreparationEntity PreparationEntity
        {
            get
            {
                return this._PreparationEntity.Entity;
            }
            set
            {
                PreparationEntity previousValue = this._PreparationEntity.Entity;
                // The body also runs when the value is unchanged but nothing was loaded yet. For
                // example, assigning null to an unloaded reference still marks it as assigned and
                // resets the key.
                if (((previousValue != value)
                            || (this._PreparationEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the Remove call. A null assignment that
                        // reaches this setter from the other side then finds previousValue already
                        // null with a value assigned, so it skips the body.
                        this._PreparationEntity.Entity = null;
                        previousValue.PreparationAllowedUnitEntities.Remove(this);
                    }
                    this._PreparationEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PreparationAllowedUnitEntities.Add(this);
                        // The backing field is written directly because the PreparationId setter
                        // would now throw. As a result, no PreparationId hooks or PreparationId
                        // change events fire.
                        this._PreparationId = value.Id;
                    }
                    else
                    {
                        // Removing the preparation leaves the key as Guid.Empty rather than the
                        // old preparation's Id.
                        this._PreparationId = default(System.Guid);
                    }
                    this.SendPropertyChanged("PreparationEntity");
                }
            }
        }


        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This event carries no property name and is raised before the stored value changes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object carrying the property name is created for each notification.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
