/*
 * Maps rows of the dbo.PendingActions table for LINQ to SQL, one row per patient keyed by
 * PatientId, with a nullable bit column and a foreign-key link to PatientEntity. Each setter
 * raises PropertyChanging before and PropertyChanged after storing a changed value. The
 * PatientEntity setter also keeps the patient's back reference and the stored key in step with the
 * link.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALMEBEX.Common;
using FM.Common;

// ReSharper disable once CheckNamespace
namespace FM.Core.Repositories.Impl
{
    [Table(Name = "dbo.PendingActions")]
    public class PendingActionsEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty name is reused for every changing notification, so
        /// those events never name the property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private Guid _PatientId;

        private bool? _CaveSamstemming;

        private EntityRef<PatientEntity> _PatientEntity;

        public PendingActionsEntity()
        {
            this._PatientEntity = default(EntityRef<PatientEntity>);
        }

        [Column(Storage = "_PatientId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid PatientId
        {
            get
            {
                return this._PatientId;
            }
            set
            {
                // Setting the same value raises no events.
                if ((this._PatientId != value))
                {
                    // Once the patient link is loaded or assigned, the key must follow that link,
                    // so setting the key directly throws.
                    if (this._PatientEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PatientId = value;
                    this.SendPropertyChanged("PatientId");
                }
            }
        }


        [Column(Storage = "_CaveSamstemming", DbType = "Bit")]
        public bool? CaveSamstemming
        {
            get
            {
                return this._CaveSamstemming;
            }
            set
            {
                if ((this._CaveSamstemming != value))
                {
                    this.SendPropertyChanging();
                    this._CaveSamstemming = value;
                    this.SendPropertyChanged("CaveSamstemming");
                }
            }
        }

        [Association(Name = "PatientEntity_PendingActionEntity", Storage = "_PatientEntity", ThisKey = "PatientId", OtherKey = "Id", IsForeignKey = true)]
        public PatientEntity PatientEntity
        {
            get
            {
                return this._PatientEntity.Entity;
            }
            set
            {
                PatientEntity previousValue = this._PatientEntity.Entity;
                // The second test lets the first assignment run even when the value equals the
                // current one, for example null over an unloaded link.
                if (((previousValue != value) 
                            || (this._PatientEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The link is cleared before the old patient is told, so that patient's
                        // back-reference reset finds this side already detached.
                        this._PatientEntity.Entity = null;
                        previousValue.PendingActionEntity = null;
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PendingActionEntity = this;
                        // The key is written to the field, not through PatientId, whose setter
                        // would throw now that the link is assigned.
                        this._PatientId = value.Id;
                    }
                    else
                    {
                        // Clearing the link sets the key to Guid.Empty.
                        this._PatientId = default(Guid);
                    }
                    this.SendPropertyChanged("PatientEntity");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, this one gets fresh args carrying the property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
