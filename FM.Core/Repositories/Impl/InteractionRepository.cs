/*
 * Maps database tables to LINQ to SQL entity classes: interactions and their child rows, active
 * ingredients of interaction substances, user privileges, cache version markers, package
 * substitution groups, and a detail row per prescription message. Each property setter skips
 * unchanged values, then raises PropertyChanging before writing the field and PropertyChanged
 * after, which the change tracker relies on. Child-side association setters keep both ends in
 * step: they detach from the old parent, attach to the new one and copy its key into the
 * foreign-key field. Parent-side EntitySets call attach and detach callbacks that set the child's
 * back-reference. Set a foreign-key ID before assigning the association, because afterwards the ID
 * setter throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
	/// <summary>
	/// Parent row for three child tables, each joined on the child's InteractionId matching this
	/// Id. Children are reached through the three EntitySet properties rather than loaded by hand.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Interactions")]
	public class InteractionEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// no allocation happens per change. Listeners learn only that this entity is about to
		/// change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _FestRecordId;
		
		private string _FestInteractionId;
		
		private char _Relevance;
		
		private string _SituationKriteria;
		
		private string _ClinicalConsequences;
		
		private string _InteractionMechanism;
		
		private char _SourceType;
		
		private string _Handling;
		
		/// <summary>
		/// Each child collection is created once in the constructor and never replaced; its
		/// property setter copies items into it rather than swapping the instance.
		/// </summary>
		private EntitySet<InteractionDisplayRuleEntity> _InteractionDisplayRuleEntities;
		
		private EntitySet<InteractionReferenceEntity> _InteractionReferenceEntities;
		
		private EntitySet<InteractionSubstanceEntity> _InteractionSubstanceEntities;
		
		public InteractionEntity()
		{
			// Passing the attach and detach callbacks means adding a child to or removing it from
			// a set also updates that child's InteractionEntity back-reference.
			this._InteractionDisplayRuleEntities = new EntitySet<InteractionDisplayRuleEntity>(new Action<InteractionDisplayRuleEntity>(this.attach_InteractionDisplayRuleEntities), new Action<InteractionDisplayRuleEntity>(this.detach_InteractionDisplayRuleEntities));
			this._InteractionReferenceEntities = new EntitySet<InteractionReferenceEntity>(new Action<InteractionReferenceEntity>(this.attach_InteractionReferenceEntities), new Action<InteractionReferenceEntity>(this.detach_InteractionReferenceEntities));
			this._InteractionSubstanceEntities = new EntitySet<InteractionSubstanceEntity>(new Action<InteractionSubstanceEntity>(this.attach_InteractionSubstanceEntities), new Action<InteractionSubstanceEntity>(this.detach_InteractionSubstanceEntities));
		}
		
		/// <summary>
		/// The primary key is not marked as database-generated, so the caller must supply Id before
		/// insert. Children copy this value into their InteractionId when they are associated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// The equality guard stops a same-value assignment from raising events, so the
				// entity is not marked as modified.
				if ((this._Id != value))
				{
					// PropertyChanging has to come before the write, so that a tracker listening
					// for it still sees the old value.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FestRecordId", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FestRecordId
		{
			get
			{
				return this._FestRecordId;
			}
			set
			{
				if ((this._FestRecordId != value))
				{
					this.SendPropertyChanging();
					this._FestRecordId = value;
					this.SendPropertyChanged("FestRecordId");
				}
			}
		}
		
		/// <summary>
		/// Mapped as VarChar, unlike the NVarChar record id above, so values are stored as
		/// non-Unicode text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FestInteractionId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string FestInteractionId
		{
			get
			{
				return this._FestInteractionId;
			}
			set
			{
				if ((this._FestInteractionId != value))
				{
					this.SendPropertyChanging();
					this._FestInteractionId = value;
					this.SendPropertyChanged("FestInteractionId");
				}
			}
		}
		
		/// <summary>
		/// The brackets make the column name a quoted identifier in the SQL that is generated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Relevance]", Storage="_Relevance", DbType="Char(1) NOT NULL")]
		public char Relevance
		{
			get
			{
				return this._Relevance;
			}
			set
			{
				if ((this._Relevance != value))
				{
					this.SendPropertyChanging();
					this._Relevance = value;
					this.SendPropertyChanged("Relevance");
				}
			}
		}
		
		/// <summary>
		/// No NOT NULL in the DbType and no CanBeNull=false, so this string may be null; the same
		/// applies to InteractionMechanism and Handling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SituationKriteria", DbType="NVarChar(MAX)")]
		public string SituationKriteria
		{
			get
			{
				return this._SituationKriteria;
			}
			set
			{
				if ((this._SituationKriteria != value))
				{
					this.SendPropertyChanging();
					this._SituationKriteria = value;
					this.SendPropertyChanged("SituationKriteria");
				}
			}
		}
		
		/// <summary>
		/// Declared NOT NULL with CanBeNull=false, so a null here fails when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClinicalConsequences", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ClinicalConsequences
		{
			get
			{
				return this._ClinicalConsequences;
			}
			set
			{
				if ((this._ClinicalConsequences != value))
				{
					this.SendPropertyChanging();
					this._ClinicalConsequences = value;
					this.SendPropertyChanged("ClinicalConsequences");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InteractionMechanism", DbType="NVarChar(MAX)")]
		public string InteractionMechanism
		{
			get
			{
				return this._InteractionMechanism;
			}
			set
			{
				if ((this._InteractionMechanism != value))
				{
					this.SendPropertyChanging();
					this._InteractionMechanism = value;
					this.SendPropertyChanged("InteractionMechanism");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceType", DbType="Char(1) NOT NULL")]
		public char SourceType
		{
			get
			{
				return this._SourceType;
			}
			set
			{
				if ((this._SourceType != value))
				{
					this.SendPropertyChanging();
					this._SourceType = value;
					this.SendPropertyChanged("SourceType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Handling", DbType="NVarChar(MAX)")]
		public string Handling
		{
			get
			{
				return this._Handling;
			}
			set
			{
				if ((this._Handling != value))
				{
					this.SendPropertyChanging();
					this._Handling = value;
					this.SendPropertyChanged("Handling");
				}
			}
		}
		
		/// <summary>
		/// One-to-many from this Id to InteractionDisplayRuleEntity.InteractionId; the child type
		/// holds the matching foreign-key side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InteractionEntity_InteractionDisplayRuleEntity", Storage="_InteractionDisplayRuleEntities", ThisKey="Id", OtherKey="InteractionId")]
		public EntitySet<InteractionDisplayRuleEntity> InteractionDisplayRuleEntities
		{
			get
			{
				return this._InteractionDisplayRuleEntities;
			}
			set
			{
				// Assign replaces the set's contents with the given items rather than the set
				// itself, so children dropped or added pass through the detach and attach
				// callbacks.
				this._InteractionDisplayRuleEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InteractionEntity_InteractionReferenceEntity", Storage="_InteractionReferenceEntities", ThisKey="Id", OtherKey="InteractionId")]
		public EntitySet<InteractionReferenceEntity> InteractionReferenceEntities
		{
			get
			{
				return this._InteractionReferenceEntities;
			}
			set
			{
				this._InteractionReferenceEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InteractionEntity_InteractionSubstanceEntity", Storage="_InteractionSubstanceEntities", ThisKey="Id", OtherKey="InteractionId")]
		public EntitySet<InteractionSubstanceEntity> InteractionSubstanceEntities
		{
			get
			{
				return this._InteractionSubstanceEntities;
			}
			set
			{
				this._InteractionSubstanceEntities.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Invoked by every setter and by all six attach/detach callbacks, with the shared
		/// empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call builds new args that carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a child is added to the set. Setting the child's InteractionEntity calls back
		/// into its setter; that setter sees the same parent already assigned and does nothing
		/// further.
		/// </summary>
		private void attach_InteractionDisplayRuleEntities(InteractionDisplayRuleEntity entity)
		{
			this.SendPropertyChanging();
			entity.InteractionEntity = this;
		}
		
		/// <summary>
		/// Runs when a child leaves the set. Setting the back-reference to null makes the child
		/// reset its InteractionId to 0.
		/// </summary>
		private void detach_InteractionDisplayRuleEntities(InteractionDisplayRuleEntity entity)
		{
			this.SendPropertyChanging();
			entity.InteractionEntity = null;
		}
		
		private void attach_InteractionReferenceEntities(InteractionReferenceEntity entity)
		{
			this.SendPropertyChanging();
			entity.InteractionEntity = this;
		}
		
		private void detach_InteractionReferenceEntities(InteractionReferenceEntity entity)
		{
			this.SendPropertyChanging();
			entity.InteractionEntity = null;
		}
		
		private void attach_InteractionSubstanceEntities(InteractionSubstanceEntity entity)
		{
			this.SendPropertyChanging();
			entity.InteractionEntity = this;
		}
		
		private void detach_InteractionSubstanceEntities(InteractionSubstanceEntity entity)
		{
			this.SendPropertyChanging();
			entity.InteractionEntity = null;
		}
	}
	
	/// <summary>
	/// Link row whose primary key combines InteractionSubstanceId and ActiveIngredientRefId. A
	/// substance can list many ingredients, but each pair appears only once.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InteractionSubstanceActiveIngredients")]
	public class InteractionSubstanceActiveIngredientEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _InteractionSubstanceId;
		
		private string _ActiveIngredientRefId;
		
		/// <summary>
		/// Child-side reference to the owning substance. It starts with no loaded or assigned
		/// value.
		/// </summary>
		private EntityRef<InteractionSubstanceEntity> _InteractionSubstanceEntity;
		
		public InteractionSubstanceActiveIngredientEntity()
		{
			// The default EntityRef has HasLoadedOrAssignedValue false, which leaves the
			// InteractionSubstanceId setter usable until an entity is assigned.
			this._InteractionSubstanceEntity = default(EntityRef<InteractionSubstanceEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InteractionSubstanceId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int InteractionSubstanceId
		{
			get
			{
				return this._InteractionSubstanceId;
			}
			set
			{
				if ((this._InteractionSubstanceId != value))
				{
					// Once the reference holds a loaded or assigned entity, changing the raw key
					// would disagree with it, so the setter throws. Change the
					// InteractionSubstanceEntity property instead.
					if (this._InteractionSubstanceEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._InteractionSubstanceId = value;
					this.SendPropertyChanged("InteractionSubstanceId");
				}
			}
		}
		
		/// <summary>
		/// The second half of the composite key. It is a plain column with no association, so any
		/// VarChar(50) value is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveIngredientRefId", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string ActiveIngredientRefId
		{
			get
			{
				return this._ActiveIngredientRefId;
			}
			set
			{
				if ((this._ActiveIngredientRefId != value))
				{
					this.SendPropertyChanging();
					this._ActiveIngredientRefId = value;
					this.SendPropertyChanged("ActiveIngredientRefId");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key side of the association: InteractionSubstanceId on this row matches Id on
		/// the substance.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InteractionSubstanceEntity_InteractionSubstanceActiveIngredientEntity", Storage="_InteractionSubstanceEntity", ThisKey="InteractionSubstanceId", OtherKey="Id", IsForeignKey=true)]
		public InteractionSubstanceEntity InteractionSubstanceEntity
		{
			get
			{
				return this._InteractionSubstanceEntity.Entity;
			}
			set
			{
				InteractionSubstanceEntity previousValue = this._InteractionSubstanceEntity.Entity;
				// The second condition lets a first assignment run even when it repeats the
				// current value. For example, assigning null to a fresh row still runs and sets
				// InteractionSubstanceId to 0.
				if (((previousValue != value) 
							|| (this._InteractionSubstanceEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove because Remove may call back into
						// this setter. That call then finds null already assigned and stops
						// instead of recursing.
						this._InteractionSubstanceEntity.Entity = null;
						previousValue.InteractionSubstanceActiveIngredientEntities.Remove(this);
					}
					this._InteractionSubstanceEntity.Entity = value;
					if ((value != null))
					{
						// Add may call back into this setter; the call finds the same entity
						// already assigned and returns without repeating the work.
						value.InteractionSubstanceActiveIngredientEntities.Add(this);
						// Copies the parent's key. For example, a substance with Id 7 leaves
						// InteractionSubstanceId at 7.
						this._InteractionSubstanceId = value.Id;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._InteractionSubstanceId = default(int);
					}
					this.SendPropertyChanged("InteractionSubstanceEntity");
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Child of InteractionEntity, one row per source, with an optional Link. Id is the key and
	/// must be set by the caller.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InteractionReferences")]
	public class InteractionReferenceEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _InteractionId;
		
		private string _Source;
		
		private string _Link;
		
		private EntityRef<InteractionEntity> _InteractionEntity;
		
		public InteractionReferenceEntity()
		{
			this._InteractionEntity = default(EntityRef<InteractionEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InteractionId", DbType="Int NOT NULL")]
		public int InteractionId
		{
			get
			{
				return this._InteractionId;
			}
			set
			{
				if ((this._InteractionId != value))
				{
					// Same guard as on the other foreign keys: after InteractionEntity is loaded
					// or assigned, setting InteractionId throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._InteractionEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._InteractionId = value;
					this.SendPropertyChanged("InteractionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Source", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Source
		{
			get
			{
				return this._Source;
			}
			set
			{
				if ((this._Source != value))
				{
					this.SendPropertyChanging();
					this._Source = value;
					this.SendPropertyChanged("Source");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Link", DbType="NVarChar(MAX)")]
		public string Link
		{
			get
			{
				return this._Link;
			}
			set
			{
				if ((this._Link != value))
				{
					this.SendPropertyChanging();
					this._Link = value;
					this.SendPropertyChanged("Link");
				}
			}
		}
		
		/// <summary>
		/// The reverse side of InteractionEntity.InteractionReferenceEntities, joined on
		/// InteractionId to the interaction's Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InteractionEntity_InteractionReferenceEntity", Storage="_InteractionEntity", ThisKey="InteractionId", OtherKey="Id", IsForeignKey=true)]
		public InteractionEntity InteractionEntity
		{
			get
			{
				return this._InteractionEntity.Entity;
			}
			set
			{
				InteractionEntity previousValue = this._InteractionEntity.Entity;
				// Trace for reference.InteractionEntity = i: the reference leaves its old parent's
				// set, is stored, and is added to i's set. The add re-enters here as a no-op, and
				// then InteractionId becomes i.Id.
				if (((previousValue != value) 
							|| (this._InteractionEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first means the detach callback, which sets this property to
						// null, meets an already-null assigned value and does nothing.
						this._InteractionEntity.Entity = null;
						previousValue.InteractionReferenceEntities.Remove(this);
					}
					this._InteractionEntity.Entity = value;
					if ((value != null))
					{
						value.InteractionReferenceEntities.Add(this);
						this._InteractionId = value.Id;
					}
					else
					{
						// Detaching from any interaction resets InteractionId to 0.
						this._InteractionId = default(int);
					}
					this.SendPropertyChanged("InteractionEntity");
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// The primary key combines UserId and Privilege, so a user holds each privilege value at most
	/// once and has one row per privilege.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserPrivileges")]
	public class UserPrivilegeEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _UserId;
		
		private int _Privilege;
		
		private EntityRef<UserEntity> _UserEntity;
		
		public UserPrivilegeEntity()
		{
			this._UserEntity = default(EntityRef<UserEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					// Once UserEntity is loaded or assigned, UserId can no longer be changed
					// directly and the setter throws.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		/// <summary>
		/// Part of the key, with no range check here; any int is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Privilege", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Privilege
		{
			get
			{
				return this._Privilege;
			}
			set
			{
				if ((this._Privilege != value))
				{
					this.SendPropertyChanging();
					this._Privilege = value;
					this.SendPropertyChanged("Privilege");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key side linking UserId to the user's Id. Assigning it updates the user's
		/// UserPrivilegeEntities set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_UserPrivilegeEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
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
						// Cleared before Remove so that any call back into this setter sees null
						// already assigned and stops.
						previousValue.UserPrivilegeEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.UserPrivilegeEntities.Add(this);
						// Copies the user's Guid key into this row's UserId.
						this._UserId = value.Id;
					}
					else
					{
						// With no user assigned, UserId becomes Guid.Empty.
						this._UserId = default(System.Guid);
					}
					this.SendPropertyChanged("UserEntity");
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Stand-alone table keyed by Name, with no associations. Every column has UpdateCheck.Never,
	/// so an update compares no original values in its WHERE clause.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CacheVersions")]
	public class CacheVersionEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Name;
		
		/// <summary>
		/// Holds the database rowversion bytes; the code never assigns it except through the
		/// property.
		/// </summary>
		private System.Data.Linq.Binary _Version;
		
		/// <summary>
		/// The field type is fully qualified because the property named DateTime would otherwise
		/// take over the name inside this class.
		/// </summary>
		private System.DateTime _DateTime;
		
		public CacheVersionEntity()
		{
		}
		
		/// <summary>
		/// The key is limited to 32 non-Unicode characters by its DbType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(32) NOT NULL", CanBeNull=false, IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// The database generates this rowversion, and AutoSync.Always reads it back after every
		/// insert and update. IsVersion marks it as the row's version column for concurrency
		/// checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Version", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Version
		{
			get
			{
				return this._Version;
			}
			set
			{
				// Binary's != compares byte content, so assigning an equal value raises no events.
				if ((this._Version != value))
				{
					this.SendPropertyChanging();
					this._Version = value;
					this.SendPropertyChanged("Version");
				}
			}
		}
		
		/// <summary>
		/// Stored with SQL DateTime precision; a .NET value is rounded on the way in.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Stand-alone table mapping a Varenummer of up to 10 characters to a substitution group of up
	/// to 100. Both columns are required.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PackageSubstitutionGroups")]
	public class PackageSubstitutionGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _Varenummer;
		
		private string _SubstitutionGroup;
		
		public PackageSubstitutionGroup()
		{
		}
		
		/// <summary>
		/// Guid key that is not database-generated, so the caller must assign it before insert.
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
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Varenummer", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string Varenummer
		{
			get
			{
				return this._Varenummer;
			}
			set
			{
				if ((this._Varenummer != value))
				{
					this.SendPropertyChanging();
					this._Varenummer = value;
					this.SendPropertyChanged("Varenummer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubstitutionGroup", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string SubstitutionGroup
		{
			get
			{
				return this._SubstitutionGroup;
			}
			set
			{
				if ((this._SubstitutionGroup != value))
				{
					this.SendPropertyChanging();
					this._SubstitutionGroup = value;
					this.SendPropertyChanged("SubstitutionGroup");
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Detail row whose primary key is also the foreign key to PrescriptionMessageEntity, so each
	/// message has at most one detail row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.M8MessageDetails")]
	public class M8MessageDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Serves as both the primary key and the foreign key; its value comes from the message's
		/// Id.
		/// </summary>
		private System.Guid _PrescriptionMessageId;
		
		private bool _IsPaperPrescription;

		private string _Varenummer;
		
		private EntityRef<PrescriptionMessageEntity> _PrescriptionMessageEntity;
		
		public M8MessageDetail()
		{
			this._PrescriptionMessageEntity = default(EntityRef<PrescriptionMessageEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriptionMessageId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid PrescriptionMessageId
		{
			get
			{
				return this._PrescriptionMessageId;
			}
			set
			{
				if ((this._PrescriptionMessageId != value))
				{
					// After PrescriptionMessageEntity is loaded or assigned, changing the key
					// directly throws.
					if (this._PrescriptionMessageEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PrescriptionMessageId = value;
					this.SendPropertyChanged("PrescriptionMessageId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPaperPrescription", DbType="Bit NOT NULL")]
		public bool IsPaperPrescription
		{
			get
			{
				return this._IsPaperPrescription;
			}
			set
			{
				if ((this._IsPaperPrescription != value))
				{
					this.SendPropertyChanging();
					this._IsPaperPrescription = value;
					this.SendPropertyChanged("IsPaperPrescription");
				}
			}
		}

		/// <summary>
		/// Nullable here, unlike the NOT NULL Varenummer in PackageSubstitutionGroup.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Varenummer", DbType="NVarChar(10)")]
		public string Varenummer
		{
			get
			{
				return this._Varenummer;
			}
			set
			{
				if ((this._Varenummer != value))
				{
					this.SendPropertyChanging();
					this._Varenummer = value;
					this.SendPropertyChanged("Varenummer");
				}
			}
		}
		
		/// <summary>
		/// One-to-one: the parent holds a single M8MessageDetail reference rather than a set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionMessageEntity_M8MessageDetail", Storage="_PrescriptionMessageEntity", ThisKey="PrescriptionMessageId", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionMessageEntity PrescriptionMessageEntity
		{
			get
			{
				return this._PrescriptionMessageEntity.Entity;
			}
			set
			{
				PrescriptionMessageEntity previousValue = this._PrescriptionMessageEntity.Entity;
				if (((previousValue != value) 
							|| (this._PrescriptionMessageEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PrescriptionMessageEntity.Entity = null;
						// On the one-to-one side, detaching clears the old parent's single
						// reference instead of removing this row from a collection.
						previousValue.M8MessageDetail = null;
					}
					this._PrescriptionMessageEntity.Entity = value;
					if ((value != null))
					{
						// Setting the parent's reference may call back into this setter, which
						// finds this parent already assigned and does nothing. The key is copied
						// afterwards.
						value.M8MessageDetail = this;
						this._PrescriptionMessageId = value.Id;
					}
					else
					{
						// Without a parent message the key becomes Guid.Empty.
						this._PrescriptionMessageId = default(System.Guid);
					}
					this.SendPropertyChanged("PrescriptionMessageEntity");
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
