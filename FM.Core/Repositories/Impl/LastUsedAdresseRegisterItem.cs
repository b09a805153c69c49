/*
 * Maps a row of dbo.LastUsedAdresseRegisterItems, recording when an AdresseRegisterItemEntity was
 * last used for a given UseCase. AdresseRegisterItemId and UseCase form the primary key, so each
 * item holds at most one row per use case, and LastUsed is the only non-key column. Setters raise
 * change events only on real changes. The association setter keeps the foreign key and the
 * parent's LastUsedAdresseRegisterItems collection consistent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LastUsedAdresseRegisterItems")]
	public class LastUsedAdresseRegisterItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private global::System.Guid _AdresseRegisterItemId;
		
		private int _UseCase;
		
		private global::System.DateTime _LastUsed;
		
		private EntityRef<AdresseRegisterItemEntity> _AdresseRegisterItemEntity;

		public LastUsedAdresseRegisterItem()
		{
			this._AdresseRegisterItemEntity = default(EntityRef<AdresseRegisterItemEntity>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdresseRegisterItemId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid AdresseRegisterItemId
		{
			get
			{
				return this._AdresseRegisterItemId;
			}
			set
			{
				if ((this._AdresseRegisterItemId != value))
				{
					// Once the reference has been loaded or assigned, the key can only move
					// through AdresseRegisterItemEntity; changing it here throws.
					if (this._AdresseRegisterItemEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AdresseRegisterItemId = value;
					this.SendPropertyChanged("AdresseRegisterItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseCase", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int UseCase
		{
			get
			{
				return this._UseCase;
			}
			set
			{
				if ((this._UseCase != value))
				{
					this.SendPropertyChanging();
					this._UseCase = value;
					this.SendPropertyChanged("UseCase");
				}
			}
		}
		
		/// <summary>
		/// default(DateTime) lies outside the range of SQL Server's DateTime type, so LastUsed has
		/// to be set before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUsed", DbType="DateTime NOT NULL")]
		public global::System.DateTime LastUsed
		{
			get
			{
				return this._LastUsed;
			}
			set
			{
				if ((this._LastUsed != value))
				{
					this.SendPropertyChanging();
					this._LastUsed = value;
					this.SendPropertyChanged("LastUsed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AdresseRegisterItemEntity_LastUsedAdresseRegisterItem", Storage="_AdresseRegisterItemEntity", ThisKey="AdresseRegisterItemId", OtherKey="Id", IsForeignKey=true)]
		public AdresseRegisterItemEntity AdresseRegisterItemEntity
		{
			get
			{
				return this._AdresseRegisterItemEntity.Entity;
			}
			set
			{
				// Example: moving this row from parent P1 to P2 removes it from P1's collection
				// and adds it to P2's. It copies P2.Id into the key field without the key setter's
				// check, and raises one changing and one changed event naming
				// AdresseRegisterItemEntity.
				AdresseRegisterItemEntity previousValue = this._AdresseRegisterItemEntity.Entity;
				if (((previousValue != value) 
							|| (this._AdresseRegisterItemEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._AdresseRegisterItemEntity.Entity = null;
						previousValue.LastUsedAdresseRegisterItems.Remove(this);
					}
					this._AdresseRegisterItemEntity.Entity = value;
					if ((value != null))
					{
						value.LastUsedAdresseRegisterItems.Add(this);
						this._AdresseRegisterItemId = value.Id;
					}
					else
					{
						// Detaching resets the key to the default Guid rather than leaving the old
						// parent's Id.
						this._AdresseRegisterItemId = default(global::System.Guid);
					}
					this.SendPropertyChanged("AdresseRegisterItemEntity");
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
