using System;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PatientPloAddresses")]
	public partial class PatientPloAddressEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty name is used, so PropertyChanging never says which
		/// property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _PatientPloInfoId;
		
		private System.Guid _PhysicalAddressId;
		
		private EntityRef<PatientPloInfoEntity> _PatientPloInfoEntity;
		
		private EntityRef<PhysicalAddressEntity> _PhysicalAddressEntity;
		
		public PatientPloAddressEntity()
		{
			// Both references start with nothing loaded or assigned, so the ids of a new row may
			// be set directly, before or instead of the references.
			this._PatientPloInfoEntity = default(EntityRef<PatientPloInfoEntity>);
			this._PhysicalAddressEntity = default(EntityRef<PhysicalAddressEntity>);
			OnCreated();
		}
		
		/// <summary>
		/// This is half of a two-column primary key: a row is identified by the pair of ids, not by
		/// either one alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientPloInfoId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid PatientPloInfoId
		{
			get
			{
				return this._PatientPloInfoId;
			}
			set
			{
				if ((this._PatientPloInfoId != value))
				{
					// This enforces that the key and PatientPloInfoEntity.Id agree: once the
					// reference is set, only the reference setter may change the key.
					if (this._PatientPloInfoEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPatientPloInfoIdChanging(value);
					this.SendPropertyChanging();
					this._PatientPloInfoId = value;
					this.SendPropertyChanged("PatientPloInfoId");
					this.OnPatientPloInfoIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhysicalAddressId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid PhysicalAddressId
		{
			get
			{
				return this._PhysicalAddressId;
			}
			set
			{
				if ((this._PhysicalAddressId != value))
				{
					if (this._PhysicalAddressEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPhysicalAddressIdChanging(value);
					this.SendPropertyChanging();
					this._PhysicalAddressId = value;
					this.SendPropertyChanged("PhysicalAddressId");
					this.OnPhysicalAddressIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientPloInfoEntity_PatientPloAddressEntity", Storage="_PatientPloInfoEntity", ThisKey="PatientPloInfoId", OtherKey="Id", IsForeignKey=true)]
		public PatientPloInfoEntity PatientPloInfoEntity
		{
			get
			{
				return this._PatientPloInfoEntity.Entity;
			}
			set
			{
				PatientPloInfoEntity previousValue = this._PatientPloInfoEntity.Entity;
				// The second test lets a first assignment go ahead even when it equals the current
				// value, such as null on an unloaded reference, so that it is recorded as
				// assigned.
				if (((previousValue != value) 
							|| (this._PatientPloInfoEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old parent's
						// collection, so code reacting to that removal sees the row already
						// detached.
						this._PatientPloInfoEntity.Entity = null;
						previousValue.PatientPloAddressEntities.Remove(this);
					}
					this._PatientPloInfoEntity.Entity = value;
					if ((value != null))
					{
						value.PatientPloAddressEntities.Add(this);
						// The parent's Id is copied straight into the field rather than through
						// PatientPloInfoId, whose setter would throw now that the reference holds
						// a value; PropertyChanged names only PatientPloInfoEntity, not the key.
						this._PatientPloInfoId = value.Id;
					}
					else
					{
						// Detaching resets the key field to default(Guid) without raising a change
						// for PatientPloInfoId.
						this._PatientPloInfoId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientPloInfoEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhysicalAddressEntity_PatientPloAddressEntity", Storage="_PhysicalAddressEntity", ThisKey="PhysicalAddressId", OtherKey="Id", IsForeignKey=true)]
		public PhysicalAddressEntity PhysicalAddressEntity
		{
			get
			{
				return this._PhysicalAddressEntity.Entity;
			}
			set
			{
				PhysicalAddressEntity previousValue = this._PhysicalAddressEntity.Entity;
				// This follows the same flow as PatientPloInfoEntity, using the key
				// PhysicalAddressId and the collection on PhysicalAddressEntity that lists the
				// rows pointing at that address.
				if (((previousValue != value) 
							|| (this._PhysicalAddressEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PhysicalAddressEntity.Entity = null;
						previousValue.PatientPloAddressEntities.Remove(this);
					}
					this._PhysicalAddressEntity.Entity = value;
					if ((value != null))
					{
						// Worked case: moving the row from address A to address B removes it from
						// A.PatientPloAddressEntities, adds it to B's collection, and sets
						// PhysicalAddressId to B.Id.
						value.PatientPloAddressEntities.Add(this);
						this._PhysicalAddressId = value.Id;
					}
					else
					{
						this._PhysicalAddressId = default(System.Guid);
					}
					this.SendPropertyChanged("PhysicalAddressEntity");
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
		partial void OnPatientPloInfoIdChanging(System.Guid value);
		partial void OnPatientPloInfoIdChanged();
		partial void OnPhysicalAddressIdChanging(System.Guid value);
		partial void OnPhysicalAddressIdChanged();
		#endregion
	}
}
