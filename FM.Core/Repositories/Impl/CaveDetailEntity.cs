/*
 * Maps one row of dbo.CaveDetails to an object that LINQ to SQL can track, and reports changes
 * through INotifyPropertyChanging and INotifyPropertyChanged. Every scalar setter runs the same
 * steps in order: the partial Changing hook, PropertyChanging, the field write, PropertyChanged,
 * then the partial Changed hook. The CaveId key and the CaveEntity reference share the _CaveId
 * field. Once the reference is loaded or assigned, the key can only change through the reference,
 * whose setter also keeps the parent's CaveDetailEntities collection in step.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CaveDetails")]
	public partial class CaveDetailEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// listeners learn that something will change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _CaveId;
		
		private string _Details;
		
		private EntityRef<CaveEntity> _CaveEntity;
		
		public CaveDetailEntity()
		{
			// A default EntityRef reports no loaded or assigned value, which is what lets CaveId
			// be set directly on a fresh object.
			this._CaveEntity = default(EntityRef<CaveEntity>);
			OnCreated();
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
				// Writing an equal Guid returns early, so neither the hooks nor the events fire
				// for an assignment that changes nothing.
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CaveId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid CaveId
		{
			get
			{
				return this._CaveId;
			}
			set
			{
				if ((this._CaveId != value))
				{
					// Once the reference holds a value, changing only the key would leave it out
					// of step with CaveEntity.Id, so the setter throws; assign CaveEntity instead.
					if (this._CaveEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCaveIdChanging(value);
					this.SendPropertyChanging();
					this._CaveId = value;
					this.SendPropertyChanged("CaveId");
					this.OnCaveIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Details", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string Details
		{
			get
			{
				return this._Details;
			}
			set
			{
				if ((this._Details != value))
				{
					this.OnDetailsChanging(value);
					this.SendPropertyChanging();
					this._Details = value;
					this.SendPropertyChanged("Details");
					this.OnDetailsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CaveEntity_CaveDetailEntity", Storage="_CaveEntity", ThisKey="CaveId", OtherKey="Id", IsForeignKey=true)]
		public CaveEntity CaveEntity
		{
			get
			{
				return this._CaveEntity.Entity;
			}
			set
			{
				CaveEntity previousValue = this._CaveEntity.Entity;
				// The second test lets a first assignment go ahead even when it matches the
				// current value, such as null on an unloaded reference, so that it is recorded as
				// assigned.
				if (((previousValue != value) 
							|| (this._CaveEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the detail leaves the old parent's
						// collection, so anything reacting to that removal already sees it
						// detached.
						this._CaveEntity.Entity = null;
						previousValue.CaveDetailEntities.Remove(this);
					}
					this._CaveEntity.Entity = value;
					if ((value != null))
					{
						value.CaveDetailEntities.Add(this);
						// The key field is written directly because going through CaveId would
						// throw now that the reference is assigned; only a CaveEntity change is
						// reported, none for CaveId.
						this._CaveId = value.Id;
					}
					else
					{
						this._CaveId = default(System.Guid);
					}
					this.SendPropertyChanged("CaveEntity");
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
		
		#region Changing and Changed Handlers
		partial void OnCreated();
		partial void OnIdChanging(System.Guid value);
		partial void OnIdChanged();
		partial void OnCaveIdChanging(System.Guid value);
		partial void OnCaveIdChanged();
		partial void OnDetailsChanging(string value);
		partial void OnDetailsChanged();
		#endregion
	}
}
