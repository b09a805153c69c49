/*
 * Maps one row of dbo.InteractionTreatmentsHandled for LINQ to SQL, keyed by the treatment it
 * refers to, so a treatment can have at most one such row. The scalar properties and the two
 * association properties share the foreign key fields: assigning TreatmentEntity or UserEntity
 * rewrites _TreatmentId or _HandledBy, and once an association is loaded or assigned, setting the
 * matching key directly throws. Every setter that actually changes a value raises PropertyChanging
 * before the write and PropertyChanged after it.
 */
namespace FM.Core.Repositories.Impl
{
  using System;
  using System.ComponentModel;
  using System.Data.Linq;
  using System.Data.Linq.Mapping;

  [Table(Name = @"dbo.InteractionTreatmentsHandled")]
  public class InteractionTreatmentsHandledEntity : INotifyPropertyChanging, INotifyPropertyChanged
  {
    private Guid _TreatmentId;
    private string _MedicationName;
    private bool _IsActive;
    private string _Comment;
    private DateTime? _HandledTimestamp;
    private Guid? _HandledBy;

    /// <summary>
    /// References behind the two foreign keys; their HasLoadedOrAssignedValue flag decides whether
    /// TreatmentId and HandledBy may still be set directly.
    /// </summary>
    private EntityRef<TreatmentEntity> _TreatmentEntity;
    private EntityRef<UserEntity> _UserEntity;

    /// <summary>
    /// Both references start as default EntityRef values, neither loaded nor assigned, so the key
    /// properties stay writable until an association is loaded or assigned.
    /// </summary>
    public InteractionTreatmentsHandledEntity()
    {
      _TreatmentEntity = default(EntityRef<TreatmentEntity>);
      _UserEntity = default(EntityRef<UserEntity>);
    }

    [Column(Storage = "_TreatmentId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
    public Guid TreatmentId
    {
      get
      {
        return _TreatmentId;
      }

      set
      {
        // Assigning the same Guid is a no-op and raises no events.
        if (_TreatmentId != value)
        {
          // Once the treatment reference is loaded or assigned, the key may only change through
          // the TreatmentEntity property, so the key and the referenced object cannot disagree.
          if (_TreatmentEntity.HasLoadedOrAssignedValue)
          {
            throw new ForeignKeyReferenceAlreadyHasValueException();
          }

          // Changing is raised before the field write and Changed after it, so listeners see the
          // old state first.
          SendPropertyChanging();
          _TreatmentId = value;
          SendPropertyChanged(@"TreatmentId");
        }
      }
    }

    [Column(Storage = "_MedicationName", DbType = "NVarChar(MAX)")]
    public string MedicationName
    {
      get
      {
        return _MedicationName;
      }

      set
      {
        // String inequality compares by value, so assigning an equal string, or null over null,
        // raises nothing.
        if (_MedicationName != value)
        {
          SendPropertyChanging();
          _MedicationName = value;
          SendPropertyChanged(@"MedicationName");
        }
      }
    }

    [Column(Storage = "_IsActive", DbType = "Bit NOT NULL")]
    public bool IsActive
    {
      get
      {
        return _IsActive;
      }

      set
      {
        if (_IsActive != value)
        {
          SendPropertyChanging();
          _IsActive = value;
          SendPropertyChanged(@"IsActive");
        }
      }
    }

    [Column(Storage = "_Comment", DbType = "NVarChar(MAX)")]
    public string Comment
    {
      get
      {
        return _Comment;
      }

      set
      {
        if (_Comment != value)
        {
          SendPropertyChanging();
          _Comment = value;
          SendPropertyChanged(@"Comment");
        }
      }
    }

    [Column(Storage = "_HandledTimestamp", DbType = "DateTime")]
    public DateTime? HandledTimestamp
    {
      get
      {
        return _HandledTimestamp;
      }

      set
      {
        // Nullable comparison: null against a value counts as a change, null against null does
        // not.
        if (_HandledTimestamp != value)
        {
          SendPropertyChanging();
          _HandledTimestamp = value;
          SendPropertyChanged(@"HandledTimestamp");
        }
      }
    }

    [Column(Storage = "_HandledBy", DbType = "UniqueIdentifier")]
    public Guid? HandledBy
    {
      get
      {
        return _HandledBy;
      }

      set
      {
        if (_HandledBy != value)
        {
          // Same guard as TreatmentId, tied to the user reference instead.
          if (_UserEntity.HasLoadedOrAssignedValue)
          {
            throw new ForeignKeyReferenceAlreadyHasValueException();
          }

          SendPropertyChanging();
          _HandledBy = value;
          SendPropertyChanged(@"HandledBy");
        }
      }
    }

    [Association(Name = "TreatmentEntity_InteractionTreatmentsHandledEntity", Storage = "_TreatmentEntity", ThisKey = "TreatmentId", OtherKey = "Id", IsForeignKey = true)]
    public TreatmentEntity TreatmentEntity
    {
      get
      {
        return this._TreatmentEntity.Entity;
      }

      set
      {
        var previousValue = _TreatmentEntity.Entity;
        // The second test lets the first assignment through even when it repeats the current
        // value, null included, so the reference becomes marked as assigned.
        if (((previousValue != value) || (_TreatmentEntity.HasLoadedOrAssignedValue == false)))
        {
          SendPropertyChanging();

          // Own reference is cleared before the old treatment drops its back link.
          if ((previousValue != null))
          {
            _TreatmentEntity.Entity = null;
            // The treatment side holds a single reference rather than a collection, matching the
            // one-row-per-treatment primary key.
            previousValue.InteractionTreatmentsHandledEntity = null;
          }

          _TreatmentEntity.Entity = value;
          if ((value != null))
          {
            value.InteractionTreatmentsHandledEntity = this;
            // The backing field is written directly because the TreatmentId setter would now
            // throw; no separate TreatmentId change event is raised.
            _TreatmentId = value.Id;
          }
          else
          {
            // Clearing the association leaves TreatmentId at default(Guid) rather than null, since
            // the column is NOT NULL.
            _TreatmentId = default(Guid);
          }

          SendPropertyChanged(@"TreatmentEntity");
        }
      }
    }

    [Association(Name = "UserEntity_InteractionTreatmentsHandledEntity", Storage = "_UserEntity", ThisKey = "HandledBy", OtherKey = "Id", IsForeignKey = true)]
    public UserEntity UserEntity
    {
      get
      {
        return this._UserEntity.Entity;
      }

      set
      {
        var previousValue = _UserEntity.Entity;
        if (((previousValue != value) || (_UserEntity.HasLoadedOrAssignedValue == false)))
        {
          SendPropertyChanging();
          if ((previousValue != null))
          {
            _UserEntity.Entity = null;
            // The user side keeps a collection, so the row is removed from the old user's list and
            // added to the new one's.
            previousValue.InteractionTreatmentsHandledEntities.Remove(this);
          }

          _UserEntity.Entity = value;
          if ((value != null))
          {
            value.InteractionTreatmentsHandledEntities.Add(this);
            _HandledBy = value.Id;
          }
          else
          {
            // HandledBy becomes null, which its nullable column allows.
            _HandledBy = default(Nullable<Guid>);
          }

          SendPropertyChanged(@"UserEntity");
        }
      }
    }

    public event PropertyChangingEventHandler PropertyChanging;
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// One shared args object with an empty property name serves every PropertyChanging call, so
    /// listeners learn that something is changing but not which property.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }      
    }

    /// <summary>
    /// Unlike the changing event, this names the property and allocates new args on each call.
    /// </summary>
    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((PropertyChanged != null))
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
