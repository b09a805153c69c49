/*
 * Maps one row of dbo.PatientIdents, which holds a patient key, an identity type and value pair,
 * and a current flag, to a LINQ to SQL entity that reports its own edits. Each column setter does
 * nothing when the new value equals the stored one. Otherwise it raises PropertyChanging, writes
 * the backing field, then raises PropertyChanged, so change tracking sees the edit. The PatientId
 * key and the PatientEntity reference are kept in step. Assigning the reference rewrites the key
 * field directly, and once the reference is loaded or assigned, changing the key through its own
 * setter throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PatientIdents")]
	public class PatientIdentEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// notification, so no allocation happens per change, but listeners are not told which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _PatientId;
		
		private string _IdentityType;
		
		private string _IdentityValue;
		
		private bool _IsCurrent;
		
		private System.Guid _Id;
		
		/// <summary>
		/// A default EntityRef has no loaded or assigned value, and that state is what lets the
		/// PatientId setter accept a raw key.
		/// </summary>
		private EntityRef<PatientEntity> _PatientEntity;

		public PatientIdentEntity()
		{
			this._PatientEntity = default(EntityRef<PatientEntity>);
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
					// Once a patient is loaded or assigned, a raw key change would leave the
					// reference pointing at a different patient, so the key must then be changed
					// through PatientEntity.
					if (this._PatientEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The changing event fires before the field is written, so a listener can
					// still read the old value.
					this.SendPropertyChanging();
					this._PatientId = value;
					this.SendPropertyChanged("PatientId");
				}
			}
		}

		/// <summary>
		/// The 32-character column length is not checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentityType", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
		public string IdentityType
		{
			get
			{
				return this._IdentityType;
			}
			set
			{
				if ((this._IdentityType != value))
				{
					this.SendPropertyChanging();
					this._IdentityType = value;
					this.SendPropertyChanged("IdentityType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentityValue", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string IdentityValue
		{
			get
			{
				return this._IdentityValue;
			}
			set
			{
				if ((this._IdentityValue != value))
				{
					this.SendPropertyChanging();
					this._IdentityValue = value;
					this.SendPropertyChanged("IdentityValue");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCurrent", DbType="Bit NOT NULL")]
		public bool IsCurrent
		{
			get
			{
				return this._IsCurrent;
			}
			set
			{
				if ((this._IsCurrent != value))
				{
					this.SendPropertyChanging();
					this._IsCurrent = value;
					this.SendPropertyChanged("IsCurrent");
				}
			}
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_PatientIdentEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity
		{
			get
			{
				return this._PatientEntity.Entity;
			}
			set
			{
				PatientEntity previousValue = this._PatientEntity.Entity;
				// This also runs when the reference was never loaded or assigned, so assigning
				// null to a fresh entity still writes Guid.Empty and raises both events.
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing from the old patient's
						// collection; if that removal calls back into this setter with null, the
						// condition above is then false and the call returns at once.
						this._PatientEntity.Entity = null;
						previousValue.PatientIdentEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.PatientIdentEntities.Add(this);
						// Writes the field rather than the PatientId property, so the foreign-key
						// guard there cannot throw now that the reference is assigned.
						this._PatientId = value.Id;
					}
					else
					{
						// The key is a non-nullable Guid, so detaching leaves Guid.Empty rather
						// than null.
						this._PatientId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}

		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
