/*
 * Maps one prescription draft row to a change-tracked object tied to a patient and to the
 * requesting user. Scalar setters raise PropertyChanging and then PropertyChanged, and only when
 * the value really differs. Both reference setters keep the other side's PrescriptionDraftEntities
 * collection and the matching key field in step. Both are declared with DeleteOnNull, so detaching
 * either parent marks the draft for deletion.
 */
namespace FM.Core.Repositories.Impl
{
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionDrafts")]
	public class PrescriptionDraftEntity : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private global::System.Guid _Id;
		
		private global::System.Guid _PatientId;
		
		/// <summary>
		/// NVarChar(50) NOT NULL in the mapping; the setter stores whatever string it gets.
		/// </summary>
		private string _ReseptRfId;
		
		private global::System.Guid _RequestedBy;
		
		private global::System.DateTime _Created;
		
		private global::System.Nullable<char> _Reason;
		
		private string _Comment;
		
		/// <summary>
		/// Default EntityRef values leave both parents unloaded, which keeps PatientId and
		/// RequestedBy writable until a parent is read or assigned.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PatientEntity> _PatientEntity;
		
		private global::System.Data.Linq.EntityRef<UserEntity> _UserEntity;
		
		public PrescriptionDraftEntity()
		{
			this._PatientEntity = default(global::System.Data.Linq.EntityRef<PatientEntity>);
			this._UserEntity = default(global::System.Data.Linq.EntityRef<UserEntity>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid Id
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
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
        public global::System.Guid PatientId
        {
            get
            {
                return this._PatientId;
            }
            set
            {
                if ((this._PatientId != value))
                {
                    // PatientId is the foreign key to the patient, so once the reference is loaded
                    // or assigned it can only change through PatientEntity.
                    if (this._PatientEntity.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PatientId = value;
                    this.SendPropertyChanged("PatientId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReseptRfId", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string ReseptRfId
        {
            get
            {
                return this._ReseptRfId;
            }
            set
            {
                if ((this._ReseptRfId != value))
                {
                    this.SendPropertyChanging();
                    this._ReseptRfId = value;
                    this.SendPropertyChanged("ReseptRfId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestedBy", DbType="UniqueIdentifier NOT NULL")]
        public global::System.Guid RequestedBy
        {
            get
            {
                return this._RequestedBy;
            }
            set
            {
                if ((this._RequestedBy != value))
                {
                    // RequestedBy is the foreign key to the user and is locked in the same way
                    // once UserEntity is set or loaded.
                    if (this._UserEntity.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._RequestedBy = value;
                    this.SendPropertyChanged("RequestedBy");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Created", DbType="DateTime NOT NULL")]
		public global::System.DateTime Created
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

		/// <summary>
		/// A single nullable character stored as Char(1).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="Char(1)")]
		public global::System.Nullable<char> Reason
		{
			get
			{
				return this._Reason;
			}
			set
			{
				// Nullable.Equals treats two nulls as equal and otherwise compares the characters,
				// so assigning null over null or 'A' over 'A' raises no events.
				if ((global::System.Nullable.Equals(this._Reason, value) == false))
				{
					this.SendPropertyChanging();
					this._Reason = value;
					this.SendPropertyChanged("Reason");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(MAX)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if ((this._Comment != value))
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Setting a patient removes the draft from the old patient's collection, adds it to the
        /// new one, and copies the patient's Id. Setting null resets PatientId to Guid.Empty, and
        /// DeleteOnNull then deletes the draft on submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_PrescriptionDraftEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public PatientEntity PatientEntity
        {
            get
            {
                return this._PatientEntity.Entity;
            }
            set
            {
                PatientEntity previousValue = this._PatientEntity.Entity;
                if (((previousValue != value)
                            || (this._PatientEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing first means that a write-back from the old patient's collection
                        // finds the reference already null.
                        this._PatientEntity.Entity = null;
                        previousValue.PrescriptionDraftEntities.Remove(this);
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PrescriptionDraftEntities.Add(this);
                        // Written to the field directly, because the PatientId setter would throw
                        // now that the reference is assigned.
                        this._PatientId = value.Id;
                    }
                    else
                    {
                        this._PatientId = default(global::System.Guid);
                    }
                    this.SendPropertyChanged("PatientEntity");
                }
            }
        }

        /// <summary>
        /// Same handling as the patient link, keyed on RequestedBy against the user's Id; a null
        /// user also resets RequestedBy to Guid.Empty and marks the draft for deletion.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PrescriptionDraftEntity", Storage="_UserEntity", ThisKey="RequestedBy", OtherKey="Id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public UserEntity UserEntity
        {
            get
            {
                return this._UserEntity.Entity;
            }
            set
            {
                UserEntity previousValue = this._UserEntity.Entity;
                if (((previousValue != value)
                            || (this._UserEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._UserEntity.Entity = null;
                        previousValue.PrescriptionDraftEntities.Remove(this);
                    }
                    this._UserEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PrescriptionDraftEntities.Add(this);
                        // For example, assigning a user whose Id is U makes RequestedBy equal to U
                        // without passing through its guarded setter.
                        this._RequestedBy = value.Id;
                    }
                    else
                    {
                        this._RequestedBy = default(global::System.Guid);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Shares one static empty-name argument object, so the changing event never says
				// which property is about to change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
	}
}
