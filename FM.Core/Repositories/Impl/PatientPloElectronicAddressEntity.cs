using System;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PatientPloElectronicAddresses")]
	public partial class PatientPloElectronicAddressEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// All PropertyChanging raises reuse this one object with an empty name, so listeners
		/// cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _PatientPloInfoId;
		
		private System.Guid _ElectronicAddressId;
		
		private EntityRef<PatientPloInfoEntity> _PatientPloInfoEntity;
		
		private EntityRef<ElectronicAddressEntity> _ElectronicAddressEntity;
		
		public PatientPloElectronicAddressEntity()
		{
			// Default EntityRefs hold nothing loaded or assigned, which leaves both id setters
			// free on a new row until a reference is assigned.
			this._PatientPloInfoEntity = default(EntityRef<PatientPloInfoEntity>);
			this._ElectronicAddressEntity = default(EntityRef<ElectronicAddressEntity>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientPloInfoId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid PatientPloInfoId
		{
			get
			{
				return this._PatientPloInfoId;
			}
			set
			{
				// An equal Guid returns early; otherwise the foreign-key check below runs before
				// any hook or event.
				if ((this._PatientPloInfoId != value))
				{
					// Changing only the key would break its agreement with
					// PatientPloInfoEntity.Id, so the setter throws once the reference holds a
					// value; reassign the reference instead.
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
		
		/// <summary>
		/// Together with PatientPloInfoId this forms the primary key, so a row is identified by the
		/// pair of ids.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElectronicAddressId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ElectronicAddressId
		{
			get
			{
				return this._ElectronicAddressId;
			}
			set
			{
				if ((this._ElectronicAddressId != value))
				{
					if (this._ElectronicAddressEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnElectronicAddressIdChanging(value);
					this.SendPropertyChanging();
					this._ElectronicAddressId = value;
					this.SendPropertyChanged("ElectronicAddressId");
					this.OnElectronicAddressIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientPloInfoEntity_PatientPloElectronicAddressEntity", Storage="_PatientPloInfoEntity", ThisKey="PatientPloInfoId", OtherKey="Id", IsForeignKey=true)]
		public PatientPloInfoEntity PatientPloInfoEntity
		{
			get
			{
				return this._PatientPloInfoEntity.Entity;
			}
			set
			{
				PatientPloInfoEntity previousValue = this._PatientPloInfoEntity.Entity;
				// Besides a real change, this also runs when nothing was loaded or assigned yet,
				// so that even a same-value first assignment marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._PatientPloInfoEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before the removal from the old parent's
						// collection means the row already reads as detached while that collection
						// changes.
						this._PatientPloInfoEntity.Entity = null;
						previousValue.PatientPloElectronicAddressEntities.Remove(this);
					}
					this._PatientPloInfoEntity.Entity = value;
					if ((value != null))
					{
						// The row is added to the new parent's collection before value.Id is
						// copied, so when the setter ends the reference, the collection membership
						// and the key all agree.
						value.PatientPloElectronicAddressEntities.Add(this);
						this._PatientPloInfoId = value.Id;
					}
					else
					{
						// Assigning null leaves the key at default(Guid), with no change event for
						// PatientPloInfoId itself.
						this._PatientPloInfoId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientPloInfoEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ElectronicAddressEntity_PatientPloElectronicAddressEntity", Storage="_ElectronicAddressEntity", ThisKey="ElectronicAddressId", OtherKey="Id", IsForeignKey=true)]
		public ElectronicAddressEntity ElectronicAddressEntity
		{
			get
			{
				return this._ElectronicAddressEntity.Entity;
			}
			set
			{
				ElectronicAddressEntity previousValue = this._ElectronicAddressEntity.Entity;
				// This uses the same logic for the electronic address. Worked case: moving from
				// address A to B removes the row from A.PatientPloElectronicAddressEntities, adds
				// it to B's collection, and sets ElectronicAddressId to B.Id.
				if (((previousValue != value) 
							|| (this._ElectronicAddressEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ElectronicAddressEntity.Entity = null;
						previousValue.PatientPloElectronicAddressEntities.Remove(this);
					}
					this._ElectronicAddressEntity.Entity = value;
					if ((value != null))
					{
						value.PatientPloElectronicAddressEntities.Add(this);
						// The key is written straight to the field because ElectronicAddressId's
						// setter would throw now that the reference is assigned.
						this._ElectronicAddressId = value.Id;
					}
					else
					{
						this._ElectronicAddressId = default(System.Guid);
					}
					this.SendPropertyChanged("ElectronicAddressEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Listeners, including LINQ to SQL change tracking, get this call before a field is
		/// overwritten, while the old value is still readable.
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
		
		#region Changing and Changed Handlers
		partial void OnCreated();
		partial void OnPatientPloInfoIdChanging(System.Guid value);
		partial void OnPatientPloInfoIdChanged();
		partial void OnElectronicAddressIdChanging(System.Guid value);
		partial void OnElectronicAddressIdChanged();
		#endregion
	}
}
