/*
 * Maps rows of dbo.VibConfirmations for LINQ to SQL tracking, using the same per-property pattern:
 * an unchanged value returns early, and otherwise the Changing hook, PropertyChanging, the write,
 * PropertyChanged and the Changed hook run in turn. Four key columns (PatientId, UserId,
 * InstitutionId and M251MessageId) each pair with an EntityRef. While a reference is loaded or
 * assigned, its key can only change through the association property, which also updates the
 * referenced object's VibConfirmationEntities collection. The row is also the parent of
 * VibConfirmationSourceEntity rows held in an EntitySet, whose attach and detach callbacks set
 * each child's back-reference.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VibConfirmations")]
	public partial class VibConfirmationEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every property, because PropertyChanging is always raised
		/// here with an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _PatientId;
		
		private System.Guid _UserId;
		
		/// <summary>
		/// A single character mapped to Char(1) NOT NULL; no set of allowed values is checked in
		/// this class.
		/// </summary>
		private char _ConfirmationType;
		
		private System.Nullable<System.DateTime> _AdmissionDate;

		private System.DateTime _ConfirmationTimestamp;

		private string _ResponsibleOrganisation;

		private string _Comment;

		private string _OtherInformation;

		private System.Nullable<System.Guid> _InstitutionId;

		/// <summary>
		/// This is the key for the _M25MessageEntity reference.
		/// </summary>
		private System.Nullable<System.Guid> _M251MessageId;

		/// <summary>
		/// Holds the child rows whose VibConfirmationId equals this row's Id. The constructor
		/// creates it, so the property never returns null.
		/// </summary>
		private EntitySet<VibConfirmationSourceEntity> _VibConfirmationSourceEntities;

		/// <summary>
		/// Paired with _UserId.
		/// </summary>
		private EntityRef<UserEntity> _UserEntity;

		/// <summary>
		/// Paired with the nullable _InstitutionId.
		/// </summary>
		private EntityRef<InstitutionConfigurationEntity> _InstitutionConfigurationEntity;

		/// <summary>
		/// Paired with _PatientId.
		/// </summary>
		private EntityRef<PatientEntity> _PatientEntity;

		/// <summary>
		/// Paired with the nullable _M251MessageId.
		/// </summary>
		private EntityRef<M25MessageEntity> _M25MessageEntity;

    #region Extensibility Method Definitions
    /// <summary>
    /// These partial hooks have no body here; a call to any hook that no other part of the class
    /// implements is removed by the language.
    /// </summary>
    partial void OnCreated();
    partial void OnIdChanging(System.Guid value);
    partial void OnIdChanged();
    partial void OnPatientIdChanging(System.Guid value);
    partial void OnPatientIdChanged();
    partial void OnUserIdChanging(System.Guid value);
    partial void OnUserIdChanged();
    partial void OnConfirmationTypeChanging(char value);
    partial void OnConfirmationTypeChanged();
    partial void OnAdmissionDateChanging(System.Nullable<System.DateTime> value);
    partial void OnAdmissionDateChanged();
    partial void OnConfirmationTimestampChanging(System.DateTime value);
    partial void OnConfirmationTimestampChanged();
    partial void OnResponsibleOrganisationChanging(string value);
    partial void OnResponsibleOrganisationChanged();
    partial void OnCommentChanging(string value);
    partial void OnCommentChanged();
    partial void OnOtherInformationChanging(string value);
    partial void OnOtherInformationChanged();
    partial void OnInstitutionIdChanging(System.Nullable<System.Guid> value);
    partial void OnInstitutionIdChanged();
    partial void OnM251MessageIdChanging(System.Nullable<System.Guid> value);
    partial void OnM251MessageIdChanged();
    #endregion

		/// <summary>
		/// The child set receives attach and detach callbacks bound to this instance, so adding or
		/// removing a source entity updates that child's back-reference. The single references
		/// start empty, and OnCreated runs last.
		/// </summary>
		public VibConfirmationEntity()
		{
			this._VibConfirmationSourceEntities = new EntitySet<VibConfirmationSourceEntity>(new Action<VibConfirmationSourceEntity>(this.attach_VibConfirmationSourceEntities), new Action<VibConfirmationSourceEntity>(this.detach_VibConfirmationSourceEntities));
			this._UserEntity = default(EntityRef<UserEntity>);
			this._InstitutionConfigurationEntity = default(EntityRef<InstitutionConfigurationEntity>);
			this._PatientEntity = default(EntityRef<PatientEntity>);
			this._M25MessageEntity = default(EntityRef<M25MessageEntity>);
			OnCreated();
		}
		
		/// <summary>
		/// Primary key. Storage lets LINQ to SQL fill _Id directly when it reads rows, bypassing
		/// this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// An equal value returns early, so no events are raised and no change is recorded.
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					// PropertyChanging fires before the write so that a listening change tracker
					// can capture the old values.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid PatientId
		{
			get
			{
				return this._PatientId;
			}
			set
			{
				if ((this._PatientId != value))
				{
					// Once PatientEntity is loaded or assigned, PatientId can only change through
					// it; setting the key directly throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._PatientEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPatientIdChanging(value);
					this.SendPropertyChanging();
					this._PatientId = value;
					this.SendPropertyChanged("PatientId");
					this.OnPatientIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					// UserId is locked to UserEntity under the same rule.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserIdChanging(value);
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
					this.OnUserIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Char compares by code, so 'a' and 'A' count as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmationType", DbType="Char(1) NOT NULL")]
		public char ConfirmationType
		{
			get
			{
				return this._ConfirmationType;
			}
			set
			{
				if ((this._ConfirmationType != value))
				{
					this.OnConfirmationTypeChanging(value);
					this.SendPropertyChanging();
					this._ConfirmationType = value;
					this.SendPropertyChanged("ConfirmationType");
					this.OnConfirmationTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdmissionDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> AdmissionDate
		{
			get
			{
				return this._AdmissionDate;
			}
			set
			{
				// Nullable comparison: null against null is unchanged, while null against a date
				// is a change.
				if ((this._AdmissionDate != value))
				{
					this.OnAdmissionDateChanging(value);
					this.SendPropertyChanging();
					this._AdmissionDate = value;
					this.SendPropertyChanged("AdmissionDate");
					this.OnAdmissionDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike AdmissionDate, this column is NOT NULL, so it always holds a DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmationTimestamp", DbType="DateTime NOT NULL")]
		public System.DateTime ConfirmationTimestamp
		{
			get
			{
				return this._ConfirmationTimestamp;
			}
			set
			{
				if ((this._ConfirmationTimestamp != value))
				{
					this.OnConfirmationTimestampChanging(value);
					this.SendPropertyChanging();
					this._ConfirmationTimestamp = value;
					this.SendPropertyChanged("ConfirmationTimestamp");
					this.OnConfirmationTimestampChanged();
				}
			}
		}

		/// <summary>
		/// ResponsibleOrganisation, Comment and OtherInformation are all nullable NVarChar(MAX)
		/// columns with no length limit in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsibleOrganisation", DbType="NVarChar(MAX)")]
		public string ResponsibleOrganisation
		{
			get
			{
				return this._ResponsibleOrganisation;
			}
			set
			{
				if ((this._ResponsibleOrganisation != value))
				{
					this.OnResponsibleOrganisationChanging(value);
					this.SendPropertyChanging();
					this._ResponsibleOrganisation = value;
					this.SendPropertyChanged("ResponsibleOrganisation");
					this.OnResponsibleOrganisationChanged();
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
					this.OnCommentChanging(value);
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					this.OnCommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherInformation", DbType="NVarChar(MAX)")]
		public string OtherInformation
		{
			get
			{
				return this._OtherInformation;
			}
			set
			{
				if ((this._OtherInformation != value))
				{
					this.OnOtherInformationChanging(value);
					this.SendPropertyChanging();
					this._OtherInformation = value;
					this.SendPropertyChanged("OtherInformation");
					this.OnOtherInformationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstitutionId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> InstitutionId
		{
			get
			{
				return this._InstitutionId;
			}
			set
			{
				if ((this._InstitutionId != value))
				{
					// InstitutionId is locked to InstitutionConfigurationEntity once that
					// reference is loaded or assigned.
					if (this._InstitutionConfigurationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnInstitutionIdChanging(value);
					this.SendPropertyChanging();
					this._InstitutionId = value;
					this.SendPropertyChanged("InstitutionId");
					this.OnInstitutionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M251MessageId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> M251MessageId
		{
			get
			{
				return this._M251MessageId;
			}
			set
			{
				if ((this._M251MessageId != value))
				{
					// M251MessageId is locked to the M25MessageEntity reference once that
					// reference is loaded or assigned.
					if (this._M25MessageEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnM251MessageIdChanging(value);
					this.SendPropertyChanging();
					this._M251MessageId = value;
					this.SendPropertyChanged("M251MessageId");
					this.OnM251MessageIdChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-many link from this row's Id to VibConfirmationId on the children. It has no
		/// IsForeignKey, so the key column lives on the child side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VibConfirmationEntity_VibConfirmationSourceEntity", Storage="_VibConfirmationSourceEntities", ThisKey="Id", OtherKey="VibConfirmationId")]
		public EntitySet<VibConfirmationSourceEntity> VibConfirmationSourceEntities
		{
			get
			{
				return this._VibConfirmationSourceEntities;
			}
			set
			{
				// Assign replaces the contents of the existing set with the given items and keeps
				// the same EntitySet instance, so the attach and detach callbacks stay in effect.
				this._VibConfirmationSourceEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// This row's UserId points at a user's Id. The setter keeps the reference, the user's
		/// VibConfirmationEntities collection and _UserId in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_VibConfirmationEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				UserEntity previousValue = this._UserEntity.Entity;
				// Proceeds when the entity differs or when the reference has never been loaded or
				// assigned, so a first assignment of null still marks it as assigned.
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row leaves the old collection, so a
						// callback that sets this property to null finds nothing to change.
						this._UserEntity.Entity = null;
						previousValue.VibConfirmationEntities.Remove(this);
					}
					// The new entity is stored before this row joins its collection, so a callback
					// that assigns the same user finds it already in place.
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.VibConfirmationEntities.Add(this);
						// The key field is written directly because the UserId setter would throw
						// now that the reference is assigned; no UserId events or hooks run.
						this._UserId = value.Id;
					}
					else
					{
						// UserId is non-nullable, so clearing the user leaves Guid.Empty.
						this._UserId = default(System.Guid);
					}
					this.SendPropertyChanged("UserEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InstitutionConfigurationEntity_VibConfirmationEntity", Storage="_InstitutionConfigurationEntity", ThisKey="InstitutionId", OtherKey="Id", IsForeignKey=true)]
		public InstitutionConfigurationEntity InstitutionConfigurationEntity
		{
			get
			{
				return this._InstitutionConfigurationEntity.Entity;
			}
			set
			{
				InstitutionConfigurationEntity previousValue = this._InstitutionConfigurationEntity.Entity;
				if (((previousValue != value) 
							|| (this._InstitutionConfigurationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InstitutionConfigurationEntity.Entity = null;
						previousValue.VibConfirmationEntities.Remove(this);
					}
					this._InstitutionConfigurationEntity.Entity = value;
					if ((value != null))
					{
						value.VibConfirmationEntities.Add(this);
						this._InstitutionId = value.Id;
					}
					else
					{
						// InstitutionId is nullable, so clearing the reference stores null.
						this._InstitutionId = default(Nullable<System.Guid>);
					}
					// The event names the association property, not InstitutionId.
					this.SendPropertyChanged("InstitutionConfigurationEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_VibConfirmationEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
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
						this._PatientEntity.Entity = null;
						previousValue.VibConfirmationEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.VibConfirmationEntities.Add(this);
						this._PatientId = value.Id;
					}
					else
					{
						this._PatientId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}
		
		/// <summary>
		/// Links M251MessageId to a message row and adds this row to that message's
		/// VibConfirmationEntities collection. The key is nullable, so clearing the reference
		/// stores null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="M25MessageEntity_VibConfirmationEntity", Storage="_M25MessageEntity", ThisKey="M251MessageId", OtherKey="Id", IsForeignKey=true)]
		public M25MessageEntity M25MessageEntity
		{
			get
			{
				return this._M25MessageEntity.Entity;
			}
			set
			{
				M25MessageEntity previousValue = this._M25MessageEntity.Entity;
				if (((previousValue != value) 
							|| (this._M25MessageEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._M25MessageEntity.Entity = null;
						previousValue.VibConfirmationEntities.Remove(this);
					}
					this._M25MessageEntity.Entity = value;
					if ((value != null))
					{
						value.VibConfirmationEntities.Add(this);
						this._M251MessageId = value.Id;
					}
					else
					{
						this._M251MessageId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("M25MessageEntity");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanging with the shared empty-name arguments only when a handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
		}
		/// <summary>
		/// Creates fresh arguments carrying the changed property's name, and only when a handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
		}
		
		/// <summary>
		/// Runs when a source entity is added to VibConfirmationSourceEntities. It raises
		/// PropertyChanging on this parent, then sets the child's VibConfirmationEntity to this row
		/// so both sides of the link agree.
		/// </summary>
		private void attach_VibConfirmationSourceEntities(VibConfirmationSourceEntity entity)
		{
			this.SendPropertyChanging();
			entity.VibConfirmationEntity = this;
		}
		
		/// <summary>
		/// Runs when a source entity leaves the set. After the same PropertyChanging notice, it
		/// sets the child's VibConfirmationEntity to null.
		/// </summary>
		private void detach_VibConfirmationSourceEntities(VibConfirmationSourceEntity entity)
		{
			this.SendPropertyChanging();
			entity.VibConfirmationEntity = null;
		}
	}
}
