/*
 * Maps dbo.PatientPendingActions for LINQ to SQL, where each row links a patient to one integer
 * action. PatientId and Action together form the primary key, so a patient can hold each action
 * value at most once, and PatientId is also the foreign key behind the PatientEntity reference.
 * Setting PatientEntity updates that patient's PatientPendingActionEntities collection and copies
 * the patient's Id into the key. Setting PatientId directly is refused once a patient has been
 * loaded or assigned.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [Table(Name = "dbo.PatientPendingActions")]
    public class PatientPendingActionEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private fields

        /// <summary>Backing field for PatientId</summary>
        private Guid _PatientId;

        /// <summary>Backing field for Action</summary>
        private int _Action;

        /// <summary>Backing field for PatientEntity</summary>
        private EntityRef<PatientEntity> _PatientEntity;

        #endregion

        public PatientPendingActionEntity()
        {
            _PatientEntity = default(EntityRef<PatientEntity>);
        }

        #region Column mappings

        /// <summary>Column mapping for PatientId</summary>
        [Column(Storage = "_PatientId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid PatientId
        {
            get => _PatientId;
            set
            {
                if (_PatientId != value)
                {
                    // PatientId is both part of the key and the foreign key. Changing it after the
                    // patient reference is loaded or assigned would split the two, so this throws,
                    // and the change must go through PatientEntity.
                    if (_PatientEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    SendPropertyChanging();
                    _PatientId = value;
                    SendPropertyChanged("PatientId");
                }
            }
        }

        /// <summary>Column mapping for Action</summary>
        [Column(Storage = "_Action", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int Action
        {
            get => _Action;
            set
            {
                if (_Action != value)
                {
                    SendPropertyChanging();
                    _Action = value;
                    SendPropertyChanged("Action");
                }
            }
        }

        #endregion

        #region Association properties

        /// <summary>Association mapping for PatientId</summary>
        [Association(Name = "PatientEntity_PatientPendingActionEntity", Storage = "_PatientEntity",
            ThisKey = "PatientId", OtherKey = "Id", IsForeignKey = true)]
        public PatientEntity PatientEntity
        {
            get => _PatientEntity.Entity;
            set
            {
                var previousValue = _PatientEntity.Entity;
                // Also proceeds when the value is unchanged but nothing has been loaded, so
                // assigning null to a fresh object still marks the reference as assigned.
                if (previousValue != value || _PatientEntity.HasLoadedOrAssignedValue == false)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing the reference before the removal means a call that comes back
                        // into this setter sees no previous patient.
                        _PatientEntity.Entity = null;
                        previousValue.PatientPendingActionEntities.Remove(this);
                    }

                    _PatientEntity.Entity = value;
                    if (value != null)
                    {
                        value.PatientPendingActionEntities.Add(this);
                        // Writes the field directly because the PatientId setter would throw now
                        // that the reference is assigned; no PatientId change event is raised.
                        // Assigning null instead resets the key to Guid.Empty.
                        _PatientId = value.Id;
                    }
                    else
                    {
                        _PatientId = default(Guid);
                    }

                    SendPropertyChanged("PatientEntity");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanging, INotifyPropertyChanged Members

        private static readonly PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(string.Empty);

        /// <summary>Occurs when a property value is about to change</summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>Occurs when a property value has changed</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging ()
        {
            // Copying to a local keeps a listener removed after the null check from causing a
            // NullReferenceException.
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
    }
}
