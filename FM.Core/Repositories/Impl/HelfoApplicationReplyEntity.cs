/*
 * Maps rows of the dbo.HelfoApplicationReplies table to objects for LINQ to SQL, one reply per row
 * with its parent application and optional application item. Every property setter first compares
 * the new value to the stored one, then raises PropertyChanging, writes the field and raises
 * PropertyChanged, so a change tracker can see the entity before it is modified. The two parents
 * are held in EntityRef fields, and their setters keep the foreign key fields and each parent's
 * HelfoApplicationReplyEntities collection in step. Once a parent reference is loaded or assigned,
 * its raw key property can no longer be changed.
 */
#pragma warning disable 1591

namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The mapping attributes bind the class to the table and bind each property to a column, with
	/// the ColumnAttribute Storage naming the private field that holds the value.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.HelfoApplicationReplies")]
	public class HelfoApplicationReplyEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing fields are read and written by name through the Storage settings below, so
		/// renaming one without updating its attribute breaks the mapping.
		/// </summary>
		private System.Guid _Id;
		private System.Guid _ApplicationId;
		private System.Nullable<System.Guid> _M12DocumentId;
		private int _Version;
		private System.Nullable<System.DateTime> _DecisionDate;
		private string _Justification;
		private System.Nullable<System.DateTime> _ValidUntil;
		private string _RefKodeV;
		private string _RefKodeS;
		private string _RefHjemmel;
		private System.Nullable<System.Guid> _ApplicationItemId;
		/// <summary>
		/// Holds a single character from a Char(1) column, or null when the column is NULL.
		/// </summary>
		private System.Nullable<char> _Answer;

		/// <summary>
		/// These references stay empty until the parent is loaded or assigned, and
		/// HasLoadedOrAssignedValue reports which case applies.
		/// </summary>
		private EntityRef<HelfoApplicationEntity> _HelfoApplicationEntity;
		private EntityRef<HelfoApplicationItemEntity> _HelfoApplicationItemEntity;

		public HelfoApplicationReplyEntity()
		{
			// EntityRef is a struct, so this sets each reference to its empty state with no loaded
			// or assigned value.
			this._HelfoApplicationEntity = default(EntityRef<HelfoApplicationEntity>);
			this._HelfoApplicationItemEntity = default(EntityRef<HelfoApplicationItemEntity>);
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
				// An equal value returns early, so no change events are raised and nothing is
				// marked as modified.
				if ((this._Id != value))
				{
					// The changing event must come before the write so listeners still see the old
					// value.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicationId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid ApplicationId
		{
			get
			{
				return this._ApplicationId;
			}
			set
			{
				if ((this._ApplicationId != value))
				{
					// Changing the raw key while a parent object is attached would leave the key
					// and the reference disagreeing, so this throws; set HelfoApplicationEntity
					// instead.
					if (this._HelfoApplicationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ApplicationId = value;
					this.SendPropertyChanged("ApplicationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M12DocumentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> M12DocumentId
		{
			get
			{
				return this._M12DocumentId;
			}
			set
			{
				// Nullable comparison treats two nulls as equal, so setting null over null raises
				// no events.
				if ((this._M12DocumentId != value))
				{
					this.SendPropertyChanging();
					this._M12DocumentId = value;
					this.SendPropertyChanged("M12DocumentId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Version", DbType="Int NOT NULL")]
		public int Version
		{
			get
			{
				return this._Version;
			}
			set
			{
				if ((this._Version != value))
				{
					this.SendPropertyChanging();
					this._Version = value;
					this.SendPropertyChanged("Version");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DecisionDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DecisionDate
		{
			get
			{
				return this._DecisionDate;
			}
			set
			{
				if ((this._DecisionDate != value))
				{
					this.SendPropertyChanging();
					this._DecisionDate = value;
					this.SendPropertyChanged("DecisionDate");
				}
			}
		}
		
		/// <summary>
		/// String != compares contents, so assigning an equal but distinct string instance raises
		/// no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Justification", DbType="NVarChar(MAX)")]
		public string Justification
		{
			get
			{
				return this._Justification;
			}
			set
			{
				if ((this._Justification != value))
				{
					this.SendPropertyChanging();
					this._Justification = value;
					this.SendPropertyChanged("Justification");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidUntil", DbType="DateTime")]
		public System.Nullable<System.DateTime> ValidUntil
		{
			get
			{
				return this._ValidUntil;
			}
			set
			{
				if ((this._ValidUntil != value))
				{
					this.SendPropertyChanging();
					this._ValidUntil = value;
					this.SendPropertyChanged("ValidUntil");
				}
			}
		}
		
		/// <summary>
		/// The NVarChar lengths of 10, 50 and 32 appear only in the mapping; these setters do not
		/// check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefKodeV", DbType="NVarChar(10)")]
		public string RefKodeV
		{
			get
			{
				return this._RefKodeV;
			}
			set
			{
				if ((this._RefKodeV != value))
				{
					this.SendPropertyChanging();
					this._RefKodeV = value;
					this.SendPropertyChanged("RefKodeV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefKodeS", DbType="NVarChar(50)")]
		public string RefKodeS
		{
			get
			{
				return this._RefKodeS;
			}
			set
			{
				if ((this._RefKodeS != value))
				{
					this.SendPropertyChanging();
					this._RefKodeS = value;
					this.SendPropertyChanged("RefKodeS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefHjemmel", DbType="NVarChar(32)")]
		public string RefHjemmel
		{
			get
			{
				return this._RefHjemmel;
			}
			set
			{
				if ((this._RefHjemmel != value))
				{
					this.SendPropertyChanging();
					this._RefHjemmel = value;
					this.SendPropertyChanged("RefHjemmel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicationItemId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ApplicationItemId
		{
			get
			{
				return this._ApplicationItemId;
			}
			set
			{
				if ((this._ApplicationItemId != value))
				{
					// Same guard as ApplicationId: once HelfoApplicationItemEntity is attached,
					// change the item through that property.
					if (this._HelfoApplicationItemEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ApplicationItemId = value;
					this.SendPropertyChanged("ApplicationItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Answer", DbType="Char(1)")]
		public System.Nullable<char> Answer
		{
			get
			{
				return this._Answer;
			}
			set
			{
				if ((this._Answer != value))
				{
					this.SendPropertyChanging();
					this._Answer = value;
					this.SendPropertyChanged("Answer");
				}
			}
		}

		/// <summary>
		/// Links ApplicationId on this row to Id on the parent application.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelfoApplicationEntity_HelfoApplicationReplyEntity", Storage="_HelfoApplicationEntity", ThisKey="ApplicationId", OtherKey="Id", IsForeignKey=true)]
		public HelfoApplicationEntity HelfoApplicationEntity
		{
			get
			{
				return this._HelfoApplicationEntity.Entity;
			}
			set
			{
				HelfoApplicationEntity previousValue = this._HelfoApplicationEntity.Entity;
				// The second condition lets a first assignment run even when the value is
				// unchanged, for example null on a new entity, so the reference becomes assigned
				// and the key is reset.
				if (((previousValue != value) 
							|| (this._HelfoApplicationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old parent drops this reply from its collection before the new
						// parent is stored.
						this._HelfoApplicationEntity.Entity = null;
						previousValue.HelfoApplicationReplyEntities.Remove(this);
					}
					this._HelfoApplicationEntity.Entity = value;
					if ((value != null))
					{
						value.HelfoApplicationReplyEntities.Add(this);
						// The field is written directly because the ApplicationId setter would now
						// throw, since the reference has an assigned value.
						this._ApplicationId = value.Id;
					}
					else
					{
						// Clearing the parent sets the non-nullable key to Guid.Empty, not null.
						this._ApplicationId = default(System.Guid);
					}
					this.SendPropertyChanged("HelfoApplicationEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HelfoApplicationItemEntity_HelfoApplicationReplyEntity", Storage="_HelfoApplicationItemEntity", ThisKey="ApplicationItemId", OtherKey="Id", IsForeignKey=true)]
		public HelfoApplicationItemEntity HelfoApplicationItemEntity
		{
			get
			{
				return this._HelfoApplicationItemEntity.Entity;
			}
			set
			{
				HelfoApplicationItemEntity previousValue = this._HelfoApplicationItemEntity.Entity;
				if (((previousValue != value) 
							|| (this._HelfoApplicationItemEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._HelfoApplicationItemEntity.Entity = null;
						previousValue.HelfoApplicationReplyEntities.Remove(this);
					}
					this._HelfoApplicationItemEntity.Entity = value;
					if ((value != null))
					{
						// Adding this reply to the new item's collection keeps both sides of the
						// link consistent in memory.
						value.HelfoApplicationReplyEntities.Add(this);
						this._ApplicationItemId = value.Id;
					}
					else
					{
						// The item key column is nullable, so clearing the item sets the key to
						// null.
						this._ApplicationItemId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("HelfoApplicationItemEntity");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every property shares one argument object with an empty property name, so listeners
		/// cannot tell from it which property is about to change.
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
				// A new argument object is created for each call so that it can carry the changed
				// property's name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Allocated once and reused by every change notification on every instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
	}
}
#pragma warning restore 1591
