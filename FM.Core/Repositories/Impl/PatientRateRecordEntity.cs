/*
 * Maps one row of dbo.PatientRateRecords to an object for LINQ to SQL: a patient key, a
 * registration time, and a rate name and rate id. Each property setter acts only when the value
 * differs. It raises a changing event before writing the field and a changed event after, so a
 * data context tracking the entity sees each edit. PatientId and the PatientEntity association
 * share one foreign key. Assigning PatientEntity keeps PatientId in step and updates the patient's
 * PatientRateRecordEntities collection. Setting PatientId directly is refused once the association
 * holds a loaded or assigned entity.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
[Table(Name = "dbo.PatientRateRecords")]
public class PatientRateRecordEntity : INotifyPropertyChanging, INotifyPropertyChanged
{
    /// <summary>
    /// One shared instance with an empty property name is sent with every changing event, so no
    /// allocation is made per change and listeners cannot tell from it which property is changing.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    private Guid _Id;
    private Guid _PatientId;
    private DateTime _Registered;
    private string _RateName;
    private string _RateId;
    private EntityRef<PatientEntity> _PatientEntity;

    public PatientRateRecordEntity()
    {
        // Starts the association neither loaded nor assigned, so PatientId can be set freely until
        // PatientEntity is loaded or assigned.
        _PatientEntity = default(EntityRef<PatientEntity>);
    }

    [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
    public Guid Id
    {
        get
        {
            return this._Id;
        }
        set
        {
            if (this._Id != value)
            {
                this.SendPropertyChanging();
                this._Id = value;
                this.SendPropertyChanged("Id");
            }
        }
    }

    [Column(Storage = "_PatientId", DbType = "UniqueIdentifier NOT NULL")]
    public Guid PatientId
    {
        get
        {
            return this._PatientId;
        }
        set
        {
            if (this._PatientId != value)
            {
                // Changing the key while an entity is attached would leave key and reference
                // disagreeing, so callers must assign PatientEntity instead.
                if (this._PatientEntity.HasLoadedOrAssignedValue)
                {
                    throw new ForeignKeyReferenceAlreadyHasValueException();
                }
                this.SendPropertyChanging();
                this._PatientId = value;
                this.SendPropertyChanged("PatientId");
            }
        }
    }

    [Column(Storage = "_Registered", DbType = "DateTime NOT NULL")]
    public DateTime Registered
    {
        get
        {
            return this._Registered;
        }
        set
        {
            if (this._Registered != value)
            {
                this.SendPropertyChanging();
                this._Registered = value;
                this.SendPropertyChanged("Registered");
            }
        }
    }

    [Column(Storage = "_RateName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
    public string RateName
    {
        get
        {
            return this._RateName;
        }
        set
        {
            if (this._RateName != value)
            {
                this.SendPropertyChanging();
                this._RateName = value;
                this.SendPropertyChanged("RateName");
            }
        }
    }

    [Column(Storage = "_RateId", DbType = "NVarChar(10) NOT NULL", CanBeNull = false)]
    public string RateId
    {
        get
        {
            return this._RateId;
        }
        set
        {
            if (this._RateId != value)
            {
                this.SendPropertyChanging();
                this._RateId = value;
                this.SendPropertyChanged("RateId");
            }
        }
    }

    [Association(Name = "PatientEntity_PatientRateRecordEntity", Storage = "_PatientEntity", ThisKey = "PatientId", OtherKey = "Id", IsForeignKey = true)]
    public PatientEntity PatientEntity
    {
        get
        {
            return this._PatientEntity.Entity;
        }
        set
        {
            PatientEntity previousValue = this._PatientEntity.Entity;
            // The second test lets the first assignment through even when the value equals the
            // current entity, such as null on a new record, so the association becomes marked as
            // assigned.
            if ((previousValue != value) || (this._PatientEntity.HasLoadedOrAssignedValue == false))
            {
                this.SendPropertyChanging();
                if (previousValue != null)
                {
                    this._PatientEntity.Entity = null;
                    previousValue.PatientRateRecordEntities.Remove(this);
                }
                this._PatientEntity.Entity = value;
                if (value != null)
                {
                    value.PatientRateRecordEntities.Add(this);
                    // Writes the field, not the PatientId property, whose guard would throw now
                    // that the association has a value; no separate PatientId events are raised.
                    this._PatientId = value.Id;
                }
                else
                {
                    // Assigning null resets the key to Guid.Empty.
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
        if (this.PropertyChanging != null)
        {
            this.PropertyChanging(this, PatientRateRecordEntity.emptyChangingEventArgs);
        }
    }

    protected virtual void SendPropertyChanged(string propertyName)
    {
        if (this.PropertyChanged != null)
        {
            // Unlike the changing event, a new args object is built per call so it can carry the
            // property name.
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
}
