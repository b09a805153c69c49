/*
 * Maps one row of dbo.MessageLogs for LINQ to SQL and links log entries into a parent/child tree
 * through ParentId. Each column setter ignores an unchanged value; otherwise it raises
 * PropertyChanging before the write and PropertyChanged after it, and the change tracker uses
 * these events to mark the entity dirty. The two association properties keep both ends in step.
 * Setting MessageLog1 moves the entry between parents' MessageLogEntities sets. Adding a child to,
 * or removing it from, such a set reassigns the child's MessageLog1 through the attach and detach
 * handlers.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;


namespace FM.Core.Repositories.Impl
{
	[Table(Name="dbo.MessageLogs")]
	public class MessageLogEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// A single shared instance with an empty property name is raised for every
		/// PropertyChanging, so no event args are allocated per write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _Id;

		private System.Nullable<System.Guid> _ParentId;

		private string _MessageId;

		private string _MessageType;

		private System.Nullable<System.DateTime> _MessageGenDate;

		private string _CommunicationParty;

		private string _HealthcareProfessional;

		private string _PatientFnr;

		private string _PatientName;

		private System.Nullable<System.Guid> _MessageDocumentId;

		private string _State;

		private string _Flag;

		private System.DateTime _Created;

		private System.DateTime _Modified;

		private string _ErrorMessage;

		private System.Nullable<int> _ServerProcessId;

		private string _RefToParent;

		/// <summary>
		/// Holds the children: entries whose ParentId equals this Id.
		/// </summary>
		private EntitySet<MessageLogEntity> _MessageLogEntities;

		/// <summary>
		/// Holds the parent object, the entry whose Id equals this ParentId, separately from the
		/// raw _ParentId key.
		/// </summary>
		private EntityRef<MessageLogEntity> _MessageLog1;

    public MessageLogEntity()
    {
			// The set calls the attach and detach handlers whenever children are added or removed,
			// which is how adding a child also sets the child's parent.
			this._MessageLogEntities = new EntitySet<MessageLogEntity>(new Action<MessageLogEntity>(this.attach_MessageLogEntities), new Action<MessageLogEntity>(this.detach_MessageLogEntities));
			this._MessageLog1 = default(EntityRef<MessageLogEntity>);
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
				// Guid, Guid? and string comparisons are by value, so assigning an equal value
				// raises no events and leaves the entity clean.
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}

		[Column(Storage="_ParentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ParentId
		{
			get
			{
				return this._ParentId;
			}
			set
			{
				if ((this._ParentId != value))
				{
          // Once the parent object has been loaded or assigned, the key can no longer be changed
          // directly. Change MessageLog1 instead, which updates _ParentId itself.
          if (this._MessageLog1.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
					this.SendPropertyChanging();
					this._ParentId = value;
					this.SendPropertyChanged("ParentId");
				}
			}
		}

		[Column(Storage="_MessageId", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MessageId
		{
			get
			{
				return this._MessageId;
			}
			set
			{
				if ((this._MessageId != value))
				{
					this.SendPropertyChanging();
					this._MessageId = value;
					this.SendPropertyChanged("MessageId");
				}
			}
		}

		[Column(Storage="_MessageType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MessageType
		{
			get
			{
				return this._MessageType;
			}
			set
			{
				if ((this._MessageType != value))
				{
					this.SendPropertyChanging();
					this._MessageType = value;
					this.SendPropertyChanged("MessageType");
				}
			}
		}

		[Column(Storage="_MessageGenDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> MessageGenDate
		{
			get
			{
				return this._MessageGenDate;
			}
			set
			{
				if ((this._MessageGenDate != value))
				{
					this.SendPropertyChanging();
					this._MessageGenDate = value;
					this.SendPropertyChanged("MessageGenDate");
				}
			}
		}

		[Column(Storage="_CommunicationParty", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string CommunicationParty
		{
			get
			{
				return this._CommunicationParty;
			}
			set
			{
				if ((this._CommunicationParty != value))
				{
					this.SendPropertyChanging();
					this._CommunicationParty = value;
					this.SendPropertyChanged("CommunicationParty");
				}
			}
		}

		[Column(Storage="_HealthcareProfessional", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string HealthcareProfessional
		{
			get
			{
				return this._HealthcareProfessional;
			}
			set
			{
				if ((this._HealthcareProfessional != value))
				{
					this.SendPropertyChanging();
					this._HealthcareProfessional = value;
					this.SendPropertyChanged("HealthcareProfessional");
				}
			}
		}

		[Column(Storage="_PatientFnr", DbType="NVarChar(100)")]
		public string PatientFnr
		{
			get
			{
				return this._PatientFnr;
			}
			set
			{
				if ((this._PatientFnr != value))
				{
					this.SendPropertyChanging();
					this._PatientFnr = value;
					this.SendPropertyChanged("PatientFnr");
				}
			}
		}

		[Column(Storage="_PatientName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PatientName
		{
			get
			{
				return this._PatientName;
			}
			set
			{
				if ((this._PatientName != value))
				{
					this.SendPropertyChanging();
					this._PatientName = value;
					this.SendPropertyChanged("PatientName");
				}
			}
		}

		[Column(Storage="_MessageDocumentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> MessageDocumentId
		{
			get
			{
				return this._MessageDocumentId;
			}
			set
			{
				if ((this._MessageDocumentId != value))
				{
					this.SendPropertyChanging();
					this._MessageDocumentId = value;
					this.SendPropertyChanged("MessageDocumentId");
				}
			}
		}

		[Column(Storage="_State", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this.SendPropertyChanging();
					this._State = value;
					this.SendPropertyChanged("State");
				}
			}
		}

		[Column(Storage="_Flag", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Flag
		{
			get
			{
				return this._Flag;
			}
			set
			{
				if ((this._Flag != value))
				{
					this.SendPropertyChanging();
					this._Flag = value;
					this.SendPropertyChanged("Flag");
				}
			}
		}

		/// <summary>
		/// Nothing in this class sets Created or Modified. An unset DateTime holds
		/// DateTime.MinValue, which is outside the range SQL Server datetime accepts.
		/// </summary>
		[Column(Storage="_Created", DbType="DateTime NOT NULL")]
		public System.DateTime Created
		{
			get
			{
				return this._Created;
			}
			set
			{
				if ((this._Created != value))
				{
					this.SendPropertyChanging();
					this._Created = value;
					this.SendPropertyChanged("Created");
				}
			}
		}

		[Column(Storage="_Modified", DbType="DateTime NOT NULL")]
		public System.DateTime Modified
		{
			get
			{
				return this._Modified;
			}
			set
			{
				if ((this._Modified != value))
				{
					this.SendPropertyChanging();
					this._Modified = value;
					this.SendPropertyChanged("Modified");
				}
			}
		}

		[Column(Storage="_ErrorMessage", DbType="NVarChar(MAX)")]
		public string ErrorMessage
		{
			get
			{
				return this._ErrorMessage;
			}
			set
			{
				if ((this._ErrorMessage != value))
				{
					this.SendPropertyChanging();
					this._ErrorMessage = value;
					this.SendPropertyChanged("ErrorMessage");
				}
			}
		}

		[Column(Storage="_ServerProcessId", DbType="Int")]
		public System.Nullable<int> ServerProcessId
		{
			get
			{
				return this._ServerProcessId;
			}
			set
			{
				if ((this._ServerProcessId != value))
				{
					this.SendPropertyChanging();
					this._ServerProcessId = value;
					this.SendPropertyChanged("ServerProcessId");
				}
			}
		}

		[Column(Storage="_RefToParent", DbType="NVarChar(50)")]
		public string RefToParent
		{
			get
			{
				return this._RefToParent;
			}
			set
			{
				if ((this._RefToParent != value))
				{
					this.SendPropertyChanging();
					this._RefToParent = value;
					this.SendPropertyChanged("RefToParent");
				}
			}
		}

		[Association(Name="MessageLogEntity_MessageLogEntity", Storage="_MessageLogEntities", OtherKey="ParentId", ThisKey="Id")]
		public EntitySet<MessageLogEntity> MessageLogEntities
		{
			get
			{
				return this._MessageLogEntities;
			}
			set
			{
				// Assign replaces the set's contents with the given items, so each added or
				// removed child passes through the attach or detach handler.
				this._MessageLogEntities.Assign(value);
			}
		}

		[Association(Name="MessageLogEntity_MessageLogEntity", Storage="_MessageLog1", ThisKey="ParentId", OtherKey="Id", IsForeignKey=true)]
		public MessageLogEntity MessageLog1
		{
			get
			{
				return this._MessageLog1.Entity;
			}
			set
			{
				MessageLogEntity previousValue = this._MessageLog1.Entity;
				// The second test lets a first assignment go through even when it equals the
				// current unloaded value, so the reference is recorded as assigned. For example,
				// assigning null to a fresh entity still marks it assigned, after which ParentId
				// can no longer be set directly.
				if (((previousValue != value) 
							|| (this._MessageLog1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove because Remove calls
						// detach_MessageLogEntities, which sets MessageLog1 to null again. With
						// the reference already null and assigned, that nested call finds nothing
						// changed and returns.
						this._MessageLog1.Entity = null;
						previousValue.MessageLogEntities.Remove(this);
					}
					// The new parent is stored before Add for the same reason. Add calls
					// attach_MessageLogEntities, which sets MessageLog1 to this parent; that now
					// equals the stored value, so the nested call does nothing.
					this._MessageLog1.Entity = value;
					if ((value != null))
					{
						value.MessageLogEntities.Add(this);
						// This writes the field, not the ParentId property, which would throw now
						// that the reference is assigned and would raise extra events.
						this._ParentId = value.Id;
					}
					else
					{
						// A null parent clears the key to a null Guid?.
						this._ParentId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("MessageLog1");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// It is protected virtual, so derived types can override how changes are signalled.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Raised before the value changes, so listeners can still capture the original
				// state.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

    #region Attachment handlers
		/// <summary>
		/// Called by _MessageLogEntities when a child is added. It raises PropertyChanging on this
		/// parent, because its child set changed, and then makes this entity the child's parent,
		/// which also sets the child's ParentId.
		/// </summary>
		private void attach_MessageLogEntities(MessageLogEntity entity)
		{
			this.SendPropertyChanging();
			entity.MessageLog1 = this;
		}

		/// <summary>
		/// Called when a child is removed. It clears the child's parent and ParentId. When the
		/// child's own MessageLog1 setter triggered the Remove, this nested assignment is a no-op.
		/// </summary>
		private void detach_MessageLogEntities(MessageLogEntity entity)
		{
			this.SendPropertyChanging();
			entity.MessageLog1 = null;
		}
    #endregion
	}
}
