/*
 * Defines LINQ to SQL entity classes for three tables: consent-giver lookup rows, period
 * configuration rows and patient consent records. Each column setter does nothing when the value
 * is unchanged. Otherwise it raises PropertyChanging, writes the field, then raises
 * PropertyChanged, so a change tracker listening to these events sees each edit. Association
 * setters keep both ends of a link in step: they remove this entity from the old parent's
 * collection, add it to the new parent's, and copy the parent's Id into the matching key field.
 * ConsentGivenByEntity's collection calls back into PatientConsentEntity.ConsentGivenByEntity when
 * items are attached or detached, which closes that loop from the parent side.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq.Expressions;
namespace FM.Core.Repositories.Impl
{
	/// <summary>
	/// Maps to dbo.ConsentGivenBy. A row is referenced by many PatientConsentEntity rows through
	/// their GivenBy key and belongs to one InstitutionConfigurationEntity through InstitutionId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ConsentGivenBy")]
	public class ConsentGivenByEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Created once per type and reused by every SendPropertyChanging call, so no arguments
		/// object is allocated per change and the changing event never names the property about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _InstitutionId;
		
		private int _Code;
		
		private string _Description;
		
		private bool _IsActive;
		
		private int _Order;
		
		private bool _IsDefault;
		
		/// <summary>
		/// Child consents whose GivenBy equals this Id; the constructor wires its attach and detach
		/// callbacks.
		/// </summary>
		private EntitySet<PatientConsentEntity> _PatientConsentEntities;
		
		/// <summary>
		/// Starts as a default EntityRef with no loaded or assigned value; the InstitutionId setter
		/// checks that state before it allows a raw key edit.
		/// </summary>
		private EntityRef<InstitutionConfigurationEntity> _InstitutionConfigurationEntity;
		
		public ConsentGivenByEntity()
		{
			// The set calls the attach callback for each item added and the detach callback for
			// each item removed, so each child's back reference and GivenBy key follow its
			// membership in this set.
			this._PatientConsentEntities = new EntitySet<PatientConsentEntity>(new Action<PatientConsentEntity>(this.attach_PatientConsentEntities), new Action<PatientConsentEntity>(this.detach_PatientConsentEntities));
			this._InstitutionConfigurationEntity = default(EntityRef<InstitutionConfigurationEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Assigning the current value skips both notifications, so a no-op write is not
				// reported as a change.
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstitutionId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid InstitutionId
		{
			get
			{
				return this._InstitutionId;
			}
			set
			{
				if ((this._InstitutionId != value))
				{
					// Once the institution reference has been loaded or assigned, the raw key may
					// not be edited, because that would let key and reference disagree; change it
					// through InstitutionConfigurationEntity instead.
					if (this._InstitutionConfigurationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._InstitutionId = value;
					this.SendPropertyChanged("InstitutionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="Int NOT NULL")]
		public int Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				if ((this._Code != value))
				{
					this.SendPropertyChanging();
					this._Code = value;
					this.SendPropertyChanged("Code");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares the column non-null with up to 100 characters; the setter itself
		/// checks neither null nor length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL")]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		/// <summary>
		/// The column name is bracketed because ORDER is a reserved word in T-SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Order]", Storage="_Order", DbType="Int NOT NULL")]
		public int Order
		{
			get
			{
				return this._Order;
			}
			set
			{
				if ((this._Order != value))
				{
					this.SendPropertyChanging();
					this._Order = value;
					this.SendPropertyChanged("Order");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefault", DbType="Bit NOT NULL")]
		public bool IsDefault
		{
			get
			{
				return this._IsDefault;
			}
			set
			{
				if ((this._IsDefault != value))
				{
					this.SendPropertyChanging();
					this._IsDefault = value;
					this.SendPropertyChanged("IsDefault");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: this row's Id matches PatientConsentEntity.GivenBy on the child side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ConsentGivenByEntity_PatientConsentEntity", Storage="_PatientConsentEntities", ThisKey="Id", OtherKey="GivenBy")]
		public EntitySet<PatientConsentEntity> PatientConsentEntities
		{
			get
			{
				return this._PatientConsentEntities;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set itself, so
				// the attach and detach callbacks wired in the constructor stay in effect.
				this._PatientConsentEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Foreign-key side of the institution link: InstitutionId on this row matches the
		/// institution's Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InstitutionConfigurationEntity_ConsentGivenByEntity", Storage="_InstitutionConfigurationEntity", ThisKey="InstitutionId", OtherKey="Id", IsForeignKey=true)]
		public InstitutionConfigurationEntity InstitutionConfigurationEntity
		{
			get
			{
				return this._InstitutionConfigurationEntity.Entity;
			}
			set
			{
				InstitutionConfigurationEntity previousValue = this._InstitutionConfigurationEntity.Entity;
				// The second test makes the body run on the first assignment even when the value
				// equals the current one. For example, on a new entity both previousValue and null
				// are null, but HasLoadedOrAssignedValue is false, so assigning null still marks
				// the reference as assigned and sets the key to the default Guid.
				if (((previousValue != value) 
							|| (this._InstitutionConfigurationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so if removal from the old
						// parent's collection calls back into this setter, the setter finds the
						// reference already null.
						this._InstitutionConfigurationEntity.Entity = null;
						previousValue.ConsentGivenByEntities.Remove(this);
					}
					// The new entity is stored before Add, so a callback from the parent's
					// collection that sets this property again sees the same value and exits.
					this._InstitutionConfigurationEntity.Entity = value;
					if ((value != null))
					{
						value.ConsentGivenByEntities.Add(this);
						// The key is written to the field directly. The InstitutionId setter would
						// throw here because the reference now has an assigned value, and this
						// path raises no separate InstitutionId notification.
						this._InstitutionId = value.Id;
					}
					else
					{
						// Clearing the reference also resets the key to the default Guid, so key
						// and reference still agree.
						this._InstitutionId = default(System.Guid);
					}
					this.SendPropertyChanged("InstitutionConfigurationEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every field write, so a listener can observe the entity's state as it was
		/// before the change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call allocates new arguments that carry the changed
		/// property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a consent is added to PatientConsentEntities. Setting the child's reference
		/// makes its setter store this entity and copy this Id into its GivenBy key.
		/// </summary>
		private void attach_PatientConsentEntities(PatientConsentEntity entity)
		{
			this.SendPropertyChanging();
			entity.ConsentGivenByEntity = this;
		}
		
		/// <summary>
		/// Runs when a consent is removed from the set. Setting the child's reference to null makes
		/// its setter reset GivenBy to null.
		/// </summary>
		private void detach_PatientConsentEntities(PatientConsentEntity entity)
		{
			this.SendPropertyChanging();
			entity.ConsentGivenByEntity = null;
		}
	}
	
	/// <summary>
	/// Maps to dbo.M95PeriodsConfiguration. Each row belongs to one InstitutionConfigurationEntity
	/// through InstitutionId and has no child collections.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.M95PeriodsConfiguration")]
	public class M95PeriodsConfigurationEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _InstitutionId;
		
		private int _Count;
		
		/// <summary>
		/// Stored as a single NChar(1) character; the setter accepts any char.
		/// </summary>
		private char _PeriodType;
		
		private string _Text;
		
		private bool _IsDefault;
		
		private EntityRef<InstitutionConfigurationEntity> _InstitutionConfigurationEntity;
		
		public M95PeriodsConfigurationEntity()
		{
			// The institution reference starts with no loaded or assigned value, which leaves
			// InstitutionId editable until a reference is set or loaded.
			this._InstitutionConfigurationEntity = default(EntityRef<InstitutionConfigurationEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstitutionId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid InstitutionId
		{
			get
			{
				return this._InstitutionId;
			}
			set
			{
				if ((this._InstitutionId != value))
				{
					// Throws ForeignKeyReferenceAlreadyHasValueException once the institution
					// reference is loaded or assigned; change the link through
					// InstitutionConfigurationEntity instead.
					if (this._InstitutionConfigurationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._InstitutionId = value;
					this.SendPropertyChanged("InstitutionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int NOT NULL")]
		public int Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				if ((this._Count != value))
				{
					this.SendPropertyChanging();
					this._Count = value;
					this.SendPropertyChanged("Count");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PeriodType", DbType="NChar(1) NOT NULL")]
		public char PeriodType
		{
			get
			{
				return this._PeriodType;
			}
			set
			{
				if ((this._PeriodType != value))
				{
					this.SendPropertyChanging();
					this._PeriodType = value;
					this.SendPropertyChanged("PeriodType");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares Text non-null with up to 100 characters; the setter enforces
		/// neither rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Text
		{
			get
			{
				return this._Text;
			}
			set
			{
				if ((this._Text != value))
				{
					this.SendPropertyChanging();
					this._Text = value;
					this.SendPropertyChanged("Text");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefault", DbType="Bit NOT NULL")]
		public bool IsDefault
		{
			get
			{
				return this._IsDefault;
			}
			set
			{
				if ((this._IsDefault != value))
				{
					this.SendPropertyChanging();
					this._IsDefault = value;
					this.SendPropertyChanged("IsDefault");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InstitutionConfigurationEntity_M95PeriodsConfigurationEntity", Storage="_InstitutionConfigurationEntity", ThisKey="InstitutionId", OtherKey="Id", IsForeignKey=true)]
		public InstitutionConfigurationEntity InstitutionConfigurationEntity
		{
			get
			{
				return this._InstitutionConfigurationEntity.Entity;
			}
			set
			{
				InstitutionConfigurationEntity previousValue = this._InstitutionConfigurationEntity.Entity;
				// As on ConsentGivenByEntity, the first assignment always runs, even when the new
				// value equals the current one, so that the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._InstitutionConfigurationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clears the reference before taking this entity out of the old
						// institution's M95PeriodsConfigurationEntities collection.
						this._InstitutionConfigurationEntity.Entity = null;
						previousValue.M95PeriodsConfigurationEntities.Remove(this);
					}
					this._InstitutionConfigurationEntity.Entity = value;
					if ((value != null))
					{
						// Joins the new institution's collection, then copies its Id into the key
						// field without going through the guarded InstitutionId setter.
						value.M95PeriodsConfigurationEntities.Add(this);
						this._InstitutionId = value.Id;
					}
					else
					{
						this._InstitutionId = default(System.Guid);
					}
					this.SendPropertyChanged("InstitutionConfigurationEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared arguments that carry no property name.
		/// </summary>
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Maps to dbo.PatientConsents. A row references a patient, an institution, the registering
	/// user and, optionally, a consent giver; each link pairs a key column with an EntityRef.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PatientConsents")]
	public class PatientConsentEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _PatientId;
		
		private System.Guid _InstitutionId;
		
		private bool _IsConsentGiven;
		
		/// <summary>
		/// This is the only nullable key here. A consent with no giver has GivenBy null and no
		/// ConsentGivenByEntity.
		/// </summary>
		private System.Nullable<System.Guid> _GivenBy;
		
		/// <summary>
		/// Both dates are nullable, and the setters enforce no ordering between ExpireDate and
		/// DateRegistered.
		/// </summary>
		private System.Nullable<System.DateTime> _ExpireDate;
		
		private System.Nullable<System.DateTime> _DateRegistered;
		
		/// <summary>
		/// Key of the user who registered the consent; it matches UserEntity.Id through the
		/// UserEntity association.
		/// </summary>
		private System.Guid _RegisteredBy;
		
		private EntityRef<ConsentGivenByEntity> _ConsentGivenByEntity;
		
		private EntityRef<UserEntity> _UserEntity;
		
		private EntityRef<PatientEntity> _PatientEntity;
		
		private EntityRef<InstitutionConfigurationEntity> _InstitutionConfigurationEntity;
		
		public PatientConsentEntity()
		{
			// All four references start unassigned, so each key setter accepts raw edits until its
			// reference is set or loaded.
			this._ConsentGivenByEntity = default(EntityRef<ConsentGivenByEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
			this._PatientEntity = default(EntityRef<PatientEntity>);
			this._InstitutionConfigurationEntity = default(EntityRef<InstitutionConfigurationEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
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
					// Editing PatientId directly is rejected once the patient reference is loaded
					// or assigned; use PatientEntity instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstitutionId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid InstitutionId
		{
			get
			{
				return this._InstitutionId;
			}
			set
			{
				if ((this._InstitutionId != value))
				{
					// The same guard applies to InstitutionId and the institution reference.
					if (this._InstitutionConfigurationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._InstitutionId = value;
					this.SendPropertyChanged("InstitutionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsConsentGiven", DbType="Bit NOT NULL")]
		public bool IsConsentGiven
		{
			get
			{
				return this._IsConsentGiven;
			}
			set
			{
				if ((this._IsConsentGiven != value))
				{
					this.SendPropertyChanging();
					this._IsConsentGiven = value;
					this.SendPropertyChanged("IsConsentGiven");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GivenBy", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> GivenBy
		{
			get
			{
				return this._GivenBy;
			}
			set
			{
				// The comparison is lifted over Nullable: changing null to a Guid, or a Guid to
				// null, counts as a change, while null to null does not.
				if ((this._GivenBy != value))
				{
					// Throws ForeignKeyReferenceAlreadyHasValueException once ConsentGivenByEntity
					// has been loaded or assigned, even when clearing GivenBy to null.
					if (this._ConsentGivenByEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._GivenBy = value;
					this.SendPropertyChanged("GivenBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpireDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ExpireDate
		{
			get
			{
				return this._ExpireDate;
			}
			set
			{
				if ((this._ExpireDate != value))
				{
					this.SendPropertyChanging();
					this._ExpireDate = value;
					this.SendPropertyChanged("ExpireDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateRegistered", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateRegistered
		{
			get
			{
				return this._DateRegistered;
			}
			set
			{
				if ((this._DateRegistered != value))
				{
					this.SendPropertyChanging();
					this._DateRegistered = value;
					this.SendPropertyChanged("DateRegistered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredBy", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid RegisteredBy
		{
			get
			{
				return this._RegisteredBy;
			}
			set
			{
				if ((this._RegisteredBy != value))
				{
					// RegisteredBy is locked in the same way once the UserEntity reference has a
					// value.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._RegisteredBy = value;
					this.SendPropertyChanged("RegisteredBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ConsentGivenByEntity_PatientConsentEntity", Storage="_ConsentGivenByEntity", ThisKey="GivenBy", OtherKey="Id", IsForeignKey=true)]
		public ConsentGivenByEntity ConsentGivenByEntity
		{
			get
			{
				return this._ConsentGivenByEntity.Entity;
			}
			set
			{
				ConsentGivenByEntity previousValue = this._ConsentGivenByEntity.Entity;
				// The first assignment of any value, including null, runs the body and marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._ConsentGivenByEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference first matters here. Remove calls
						// ConsentGivenByEntity.detach_PatientConsentEntities, which sets this
						// property to null again. That re-entry finds previousValue equal to null
						// with the reference already assigned, so it does nothing.
						this._ConsentGivenByEntity.Entity = null;
						previousValue.PatientConsentEntities.Remove(this);
					}
					// The reference is stored before Add. Add calls attach_PatientConsentEntities,
					// which assigns this same entity back; the re-entered setter sees no change
					// and exits.
					this._ConsentGivenByEntity.Entity = value;
					if ((value != null))
					{
						value.PatientConsentEntities.Add(this);
						this._GivenBy = value.Id;
					}
					else
					{
						// The key is cleared to null rather than to an empty Guid because GivenBy
						// is nullable.
						this._GivenBy = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("ConsentGivenByEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_PatientConsentEntity", Storage="_UserEntity", ThisKey="RegisteredBy", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				// The same sequence as the giver link: unlink from the old user's
				// PatientConsentEntities, link to the new user, then copy its Id into
				// RegisteredBy.
				UserEntity previousValue = this._UserEntity.Entity;
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserEntity.Entity = null;
						previousValue.PatientConsentEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.PatientConsentEntities.Add(this);
						this._RegisteredBy = value.Id;
					}
					else
					{
						// RegisteredBy is not nullable, so removing the user sets it to the
						// default Guid.
						this._RegisteredBy = default(System.Guid);
					}
					this.SendPropertyChanged("UserEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_PatientConsentEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity
		{
			get
			{
				return this._PatientEntity.Entity;
			}
			set
			{
				// The patient link follows the same unlink, link and copy-key sequence, keeping
				// PatientId equal to the referenced patient's Id.
				PatientEntity previousValue = this._PatientEntity.Entity;
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PatientEntity.Entity = null;
						previousValue.PatientConsentEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.PatientConsentEntities.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InstitutionConfigurationEntity_PatientConsentEntity", Storage="_InstitutionConfigurationEntity", ThisKey="InstitutionId", OtherKey="Id", IsForeignKey=true)]
		public InstitutionConfigurationEntity InstitutionConfigurationEntity
		{
			get
			{
				return this._InstitutionConfigurationEntity.Entity;
			}
			set
			{
				// The institution link follows the same sequence, keeping InstitutionId equal to
				// the referenced institution's Id.
				InstitutionConfigurationEntity previousValue = this._InstitutionConfigurationEntity.Entity;
				if (((previousValue != value) 
							|| (this._InstitutionConfigurationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InstitutionConfigurationEntity.Entity = null;
						previousValue.PatientConsentEntities.Remove(this);
					}
					this._InstitutionConfigurationEntity.Entity = value;
					if ((value != null))
					{
						value.PatientConsentEntities.Add(this);
						this._InstitutionId = value.Id;
					}
					else
					{
						this._InstitutionId = default(System.Guid);
					}
					this.SendPropertyChanged("InstitutionConfigurationEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is called before any field write, including the ones made inside the association
		/// setters.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Association setters pass the reference property's name here, not the name of the key
		/// field they also update.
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
