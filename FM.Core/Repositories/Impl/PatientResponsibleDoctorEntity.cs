/*
 * Maps dbo.PatientResponsibleDoctors for LINQ to SQL. Each row holds an HprId, given and family
 * names, a speciality and a role, all nullable text columns, for one patient. Rows have their own
 * Guid key, so one patient may have many of them, each linked through PatientId to the
 * PatientEntity reference. Column setters raise PropertyChanging before and PropertyChanged after
 * each real change. The PatientEntity setter keeps the patient's PatientResponsibleDoctorEntities
 * collection and the PatientId field in step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [Table(Name = "dbo.PatientResponsibleDoctors")]
    public class PatientResponsibleDoctorEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private fields

        /// <summary>Backing field for Id</summary>
        private Guid _Id;

        /// <summary>Backing field for PatientId</summary>
        private Guid _PatientId;

        /// <summary>Backing field for HprId</summary>
        private string _HprId;

        /// <summary>Backing field for GivenName</summary>
        private string _GivenName;

        /// <summary>Backing field for FamilyName</summary>
        private string _FamilyName;

        /// <summary>Backing field for Speciality</summary>
        private string _Speciality;

        /// <summary>Backing field for Role</summary>
        private string _Role;

        /// <summary>Backing field for PatientEntity</summary>
        private EntityRef<PatientEntity> _PatientEntity;

        #endregion

        /// <summary>
        /// Id stays Guid.Empty until set, and the mapping does not mark it database-generated, so
        /// the caller supplies the key before insert. The EntityRef starts with nothing loaded or
        /// assigned.
        /// </summary>
        public PatientResponsibleDoctorEntity()
        {
            _PatientEntity = default(EntityRef<PatientEntity>);
        }

        #region Column mappings

        /// <summary>Column mapping for Id</summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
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

        /// <summary>Column mapping for PatientId</summary>
        [Column(Storage = "_PatientId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid PatientId
        {
            get => _PatientId;
            set
            {
                if (_PatientId != value)
                {
                    // Once the patient reference is loaded or assigned, the foreign key may change
                    // only through PatientEntity, so the key and the referenced patient cannot
                    // disagree; a direct change throws.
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

        /// <summary>Column mapping for HprId</summary>
        [Column(Storage = "_HprId", DbType = "NVarChar(10)")]
        public string HprId
        {
            get => _HprId;
            set
            {
                // The setters do not check length; the limits are those of the database columns,
                // NVarChar(10) for HprId and NVarChar(50) for the other text fields.
                if (_HprId != value)
                {
                    SendPropertyChanging();
                    _HprId = value;
                    SendPropertyChanged("HprId");
                }
            }
        }

        /// <summary>Column mapping for GivenName</summary>
        [Column(Storage = "_GivenName", DbType = "NVarChar(50)")]
        public string GivenName
        {
            get => _GivenName;
            set
            {
                if (_GivenName != value)
                {
                    SendPropertyChanging();
                    _GivenName = value;
                    SendPropertyChanged("GivenName");
                }
            }
        }

        /// <summary>Column mapping for FamilyName</summary>
        [Column(Storage = "_FamilyName", DbType = "NVarChar(50)")]
        public string FamilyName
        {
            get => _FamilyName;
            set
            {
                if (_FamilyName != value)
                {
                    SendPropertyChanging();
                    _FamilyName = value;
                    SendPropertyChanged("FamilyName");
                }
            }
        }

        /// <summary>Column mapping for Speciality</summary>
        [Column(Storage = "_Speciality", DbType = "NVarChar(50)")]
        public string Speciality
        {
            get => _Speciality;
            set
            {
                if (_Speciality != value)
                {
                    SendPropertyChanging();
                    _Speciality = value;
                    SendPropertyChanged("Speciality");
                }
            }
        }

        /// <summary>Column mapping for Role</summary>
        [Column(Storage = "_Role", DbType = "NVarChar(50)")]
        public string Role
        {
            get => _Role;
            set
            {
                if (_Role != value)
                {
                    SendPropertyChanging();
                    _Role = value;
                    SendPropertyChanged("Role");
                }
            }
        }

        #endregion

        #region Association properties

        /// <summary>Association mapping for PatientId</summary>
        [Association(Name = "PatientEntity_PatientResponsibleDoctorEntity", Storage = "_PatientEntity",
            ThisKey = "PatientId", OtherKey = "Id", IsForeignKey = true)]
        public PatientEntity PatientEntity
        {
            get => _PatientEntity.Entity;
            set
            {
                var previousValue = _PatientEntity.Entity;
                // An equal value still passes when nothing has been loaded, so assigning null to a
                // new row marks the reference as assigned.
                if (previousValue != value || _PatientEntity.HasLoadedOrAssignedValue == false)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing the reference before removing this row from the old patient's
                        // collection means any call that comes back into this setter finds no
                        // previous patient.
                        _PatientEntity.Entity = null;
                        previousValue.PatientResponsibleDoctorEntities.Remove(this);
                    }

                    _PatientEntity.Entity = value;
                    if (value != null)
                    {
                        value.PatientResponsibleDoctorEntities.Add(this);
                        // Writes the field, not the property, because the PatientId setter would
                        // now throw; no PatientId change event is raised. Assigning null resets
                        // the key to Guid.Empty.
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

        /// <summary>
        /// A single nameless argument object is shared by every PropertyChanging call, so raising
        /// the event allocates nothing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(string.Empty);

        /// <summary>Occurs when a property value is about to change</summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>Occurs when a property value has changed</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging ()
        {
            // Reading the event into a local guards against a listener being removed between the
            // null check and the call.
            var h = PropertyChanging;
            if (h != null)
            {
                h(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates new arguments on each call because they carry the property name; listeners run
        /// after the field holds the new value.
        /// </summary>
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
