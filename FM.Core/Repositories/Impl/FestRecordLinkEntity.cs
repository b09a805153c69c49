/*
 * Maps one row of dbo.FestRecordLinks to an object that LINQ to SQL can track: a name, a value and
 * a hash tied to a parent FestRecordEntity through FestRecordId. Each setter does nothing when the
 * value is unchanged. Otherwise it raises PropertyChanging before writing and PropertyChanged
 * after, which is how a DataContext learns what to update. The foreign key and the
 * FestRecordEntity reference share state. Once the reference is loaded or assigned, the key can
 * only change through the reference, whose setter also keeps the parent's FestRecordLinkEntities
 * collection in step.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FestRecordLinks")]
	public class FestRecordLinkEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every PropertyChanging event of this class, so listeners get
		/// an empty property name and cannot tell which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _FestRecordId;
		
		private string _Name;
		
		private string _Value;
		
		private string _HashValue;
		
		private EntityRef<FestRecordEntity> _FestRecordEntity;

		public FestRecordLinkEntity()
		{
			// Starts as an unloaded, unassigned reference, so FestRecordId can be set freely until
			// the association is loaded from the database or assigned.
			this._FestRecordEntity = default(EntityRef<FestRecordEntity>);
		}

		/// <summary>
		/// Id, Name and HashValue together form the primary key. Id is filled by the database on
		/// insert and read back into this object afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					// Example: after FestRecordEntity is set to a record whose Id is "A", setting
					// FestRecordId to "B" throws here, while setting it to "A" returns early at
					// the equality check.
					if (this._FestRecordEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._FestRecordId = value;
					this.SendPropertyChanged("FestRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NVarChar(2000) NOT NULL", CanBeNull=false)]
		public string Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HashValue", DbType="Char(64) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string HashValue
		{
			get
			{
				return this._HashValue;
			}
			set
			{
				if ((this._HashValue != value))
				{
					this.SendPropertyChanging();
					this._HashValue = value;
					this.SendPropertyChanged("HashValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FestRecordEntity_FestRecordLinkEntity", Storage="_FestRecordEntity", ThisKey="FestRecordId", OtherKey="Id", IsForeignKey=true)]
		public FestRecordEntity FestRecordEntity
		{
			get
			{
				return this._FestRecordEntity.Entity;
			}
			set
			{
				FestRecordEntity previousValue = this._FestRecordEntity.Entity;
				if (((previousValue != value) 
							|| (this._FestRecordEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._FestRecordEntity.Entity = null;
						previousValue.FestRecordLinkEntities.Remove(this);
					}
					this._FestRecordEntity.Entity = value;
					if ((value != null))
					{
						value.FestRecordLinkEntities.Add(this);
						// Writes the field directly because the FestRecordId setter would throw
						// now that the reference holds a value.
						this._FestRecordId = value.Id;
					}
					else
					{
						this._FestRecordId = default(string);
					}
					this.SendPropertyChanged("FestRecordEntity");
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
