/*
 * Maps one row of dbo.InteractionsHandled for LINQ to SQL: a record about a pair of treatments
 * with its own Id key, a medication name stored beside each treatment key, a FestInteractionId
 * string, an active flag, a comment, and who handled it and when. Treatment1Id is bound to the
 * Treatment association and Treatment2Id to the TreatmentEntity association, both pointing at
 * TreatmentEntity.Id, while HandledBy is bound to UserEntity. Assigning an association updates its
 * key field and the other side's collection, and once an association is loaded or assigned,
 * setting its key directly throws. Each setter that changes a value raises PropertyChanging before
 * the write and PropertyChanged after it.
 */
namespace FM.Core.Repositories.Impl
{
  using System;
  using System.ComponentModel;
  using System.Data.Linq;
  using System.Data.Linq.Mapping;

  [Table(Name = @"dbo.InteractionsHandled")]
  public class InteractionsHandledEntity : INotifyPropertyChanging, INotifyPropertyChanged
  {
    private Guid _Id;
    private Guid _Treatment1Id;
    private string _Treatment1MedicationName;
    private Guid _Treatment2Id;
    private string _Treatment2MedicationName;
    private string _FestInteractionId;
    private bool _IsActive;
    private string _Comment;
    private DateTime? _HandledTimestamp;
    private Guid? _HandledBy;

    /// <summary>
    /// _Treatment backs Treatment1Id and _TreatmentEntity backs Treatment2Id; the field names do
    /// not follow the 1 and 2 numbering, so pair them by the Association attributes below.
    /// </summary>
    private EntityRef<TreatmentEntity> _Treatment;
    private EntityRef<TreatmentEntity> _TreatmentEntity;
    private EntityRef<UserEntity> _UserEntity;

    /// <summary>
    /// All three references start neither loaded nor assigned, which keeps Treatment1Id,
    /// Treatment2Id and HandledBy directly settable at first.
    /// </summary>
    public InteractionsHandledEntity()
    {
      _Treatment = default(EntityRef<TreatmentEntity>);
      _TreatmentEntity = default(EntityRef<TreatmentEntity>);
      _UserEntity = default(EntityRef<UserEntity>);
    }

    /// <summary>
    /// The primary key is not tied to any association, so its setter has no foreign key guard.
    /// </summary>
    [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
    public Guid Id
    {
      get
      {
        return _Id;
      }

      set
      {
        if ((_Id != value))
        {
          SendPropertyChanging();
          _Id = value;
          SendPropertyChanged(@"Id");
        }
      }
    }

    [Column(Storage = "_Treatment1Id", DbType = "UniqueIdentifier NOT NULL")]
    public Guid Treatment1Id
    {
      get
      {
        return _Treatment1Id;
      }

      set
      {
        if ((_Treatment1Id != value))
        {
          // Guarded by _Treatment, not _TreatmentEntity, because Treatment1Id belongs to the
          // Treatment association; once that reference is loaded or assigned, change the key by
          // assigning Treatment.
          if (_Treatment.HasLoadedOrAssignedValue)
          {
            throw new ForeignKeyReferenceAlreadyHasValueException();
          }

          SendPropertyChanging();
          _Treatment1Id = value;
          SendPropertyChanged(@"Treatment1Id");
        }
      }
    }

    /// <summary>
    /// The medication name is its own column, not read from the treatment; nothing here keeps it in
    /// step with Treatment1Id.
    /// </summary>
    [Column(Storage = "_Treatment1MedicationName", DbType = "NVarChar(MAX)")]
    public string Treatment1MedicationName
    {
      get
      {
        return _Treatment1MedicationName;
      }

      set
      {
        if (_Treatment1MedicationName != value)
        {
          SendPropertyChanging();
          _Treatment1MedicationName = value;
          SendPropertyChanged(@"Treatment1MedicationName");
        }
      }
    }

    [Column(Storage = "_Treatment2Id", DbType = "UniqueIdentifier NOT NULL")]
    public Guid Treatment2Id
    {
      get
      {
        return _Treatment2Id;
      }

      set
      {
        if ((_Treatment2Id != value))
        {
          // Guarded by _TreatmentEntity, the reference behind Treatment2Id.
          if (_TreatmentEntity.HasLoadedOrAssignedValue)
          {
            throw new ForeignKeyReferenceAlreadyHasValueException();
          }

          SendPropertyChanging();
          _Treatment2Id = value;
          SendPropertyChanged(@"Treatment2Id");
        }
      }
    }

    [Column(Storage = "_Treatment2MedicationName", DbType = "NVarChar(MAX)")]
    public string Treatment2MedicationName
    {
      get
      {
        return _Treatment2MedicationName;
      }

      set
      {
        if (_Treatment2MedicationName != value)
        {
          SendPropertyChanging();
          _Treatment2MedicationName = value;
          SendPropertyChanged(@"Treatment2MedicationName");
        }
      }
    }

    /// <summary>
    /// CanBeNull = false and NOT NULL mark the column non-nullable, but the setter itself accepts
    /// null without a check.
    /// </summary>
    [Column(Storage = "_FestInteractionId", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
    public string FestInteractionId
    {
      get
      {
        return _FestInteractionId;
      }

      set
      {
        if ((_FestInteractionId != value))
        {
          SendPropertyChanging();
          _FestInteractionId = value;
          SendPropertyChanged(@"FestInteractionId");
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
        // Assigning the current flag value raises no events.
        if ((_IsActive != value))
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
        if ((_Comment != value))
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
        // Null over null counts as unchanged; null against a value counts as a change.
        if ((_HandledTimestamp != value))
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
        if ((_HandledBy != value))
        {
          // Once the user reference is loaded or assigned, HandledBy can only change by assigning
          // UserEntity.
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

    /// <summary>
    /// Both treatment associations target TreatmentEntity; separate association names and back
    /// collections, InteractionsHandledEntities1 here and InteractionsHandledEntities2 below, keep
    /// the two ends apart.
    /// </summary>
    [Association(Name = "TreatmentEntity_InteractionsHandledEntity", Storage = "_Treatment", ThisKey = "Treatment1Id", OtherKey = "Id", IsForeignKey = true)]
    public TreatmentEntity Treatment
    {
      get
      {
        return this._Treatment.Entity;
      }

      set
      {
        var previousValue = _Treatment.Entity;
        // The second test lets the first assignment pass even when it repeats the current value,
        // null included, so the reference becomes marked as assigned.
        if (((previousValue != value) || (_Treatment.HasLoadedOrAssignedValue == false)))
        {
          SendPropertyChanging();

          if ((previousValue != null))
          {
            // Own reference is cleared before the old treatment's collection is updated.
            _Treatment.Entity = null;
            // For example, moving a row from treatment A to treatment B removes it from A's
            // InteractionsHandledEntities1, adds it to B's, and sets Treatment1Id to B.Id.
            previousValue.InteractionsHandledEntities1.Remove(this);
          }

          _Treatment.Entity = value;
          if ((value != null))
          {
            value.InteractionsHandledEntities1.Add(this);
            // The field is written directly because the Treatment1Id setter would throw now that
            // the reference is assigned; no Treatment1Id event is raised.
            _Treatment1Id = value.Id;
          }
          else
          {
            // Clearing leaves Treatment1Id at default(Guid) since the column cannot be null.
            _Treatment1Id = default(Guid);
          }

          SendPropertyChanged(@"Treatment");
        }
      }
    }

    [Association(Name = "TreatmentEntity_InteractionsHandledEntity1", Storage = "_TreatmentEntity", ThisKey = "Treatment2Id", OtherKey = "Id", IsForeignKey = true)]
    public TreatmentEntity TreatmentEntity
    {
      get
      {
        return this._TreatmentEntity.Entity;
      }

      set
      {
        var previousValue = _TreatmentEntity.Entity;
        // Same rule as Treatment, applied to the second treatment and its key Treatment2Id.
        if (((previousValue != value) || (_TreatmentEntity.HasLoadedOrAssignedValue == false)))
        {
          SendPropertyChanging();

          if ((previousValue != null))
          {
            _TreatmentEntity.Entity = null;
            previousValue.InteractionsHandledEntities2.Remove(this);
          }

          _TreatmentEntity.Entity = value;
          if ((value != null))
          {
            value.InteractionsHandledEntities2.Add(this);
            // Written directly for the same reason as Treatment1Id, bypassing the guarded setter.
            _Treatment2Id = value.Id;
          }
          else
          {
            // The second key also falls back to default(Guid) because it is NOT NULL.
            _Treatment2Id = default(Guid);
          }

          SendPropertyChanged(@"TreatmentEntity");
        }
      }
    }

    [Association(Name = "UserEntity_InteractionsHandledEntity", Storage = "_UserEntity", ThisKey = "HandledBy", OtherKey = "Id", IsForeignKey = true)]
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
            // The old user's collection loses this row before the new user's collection gains it.
            previousValue.InteractionsHandledEntities.Remove(this);
          }

          _UserEntity.Entity = value;
          if ((value != null))
          {
            value.InteractionsHandledEntities.Add(this);
            _HandledBy = value.Id;
          }
          else
          {
            // HandledBy goes back to null, unlike the treatment keys.
            _HandledBy = default(Nullable<Guid>);
          }

          SendPropertyChanged(@"UserEntity");
        }
      }
    }

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// A single shared args object with an empty name is reused for every changing notification, so
    /// listeners are not told which property is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    /// <summary>
    /// Each call builds new args carrying the property name that was just written.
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
