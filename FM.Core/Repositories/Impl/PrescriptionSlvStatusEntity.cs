/*
 * Maps a row of dbo.PrescriptionSlvStatus, recording an application status for a
 * PrescriptionEntity with its date, an optional reject reason, who handled it, a RemovedFromVib
 * flag and a creation time. Id alone is the key, and PrescriptionId is a foreign key outside it,
 * so one prescription can own many status rows. Setters raise PropertyChanging then
 * PropertyChanged only when the new value differs. The PrescriptionEntity setter keeps
 * PrescriptionId and the parent's PrescriptionSlvStatusEntities collection consistent.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionSlvStatus")]
	public class PrescriptionSlvStatusEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private global::System.Guid _Id;
		
		private global::System.Guid _PrescriptionId;
		
		private string _SlvApplicationStatus;
		
		private global::System.DateTime _SlvApplicationStatusDate;
		
		private string _SlvApplicationStatusRejectReason;
		
		private string _SlvApplicationHandledBy;
		
		private bool _RemovedFromVib;
		
		private global::System.DateTime _Created;
		
		private EntityRef<PrescriptionEntity> _PrescriptionEntity;

		public PrescriptionSlvStatusEntity()
		{
			// An empty reference lets PrescriptionId be assigned directly on a new row until
			// PrescriptionEntity is set or loaded.
			this._PrescriptionEntity = default(EntityRef<PrescriptionEntity>);
		}

		/// <summary>
		/// The Guid key is not generated by the database, so the caller must supply a distinct Id
		/// before insert. Left unset, every new row would share the default Guid and collide.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid Id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriptionId", DbType="UniqueIdentifier NOT NULL")]
		public global::System.Guid PrescriptionId
		{
			get
			{
				return this._PrescriptionId;
			}
			set
			{
				if ((this._PrescriptionId != value))
				{
					// Example: on a row loaded with its prescription, assigning a different
					// PrescriptionId throws here. Assigning PrescriptionEntity = other updates
					// this field instead.
					if (this._PrescriptionEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PrescriptionId = value;
					this.SendPropertyChanged("PrescriptionId");
				}
			}
		}
		
		/// <summary>
		/// Nullable column, so null is a valid status. The != test treats null and empty string as
		/// different, so switching between them raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SlvApplicationStatus", DbType="NVarChar(50)")]
		public string SlvApplicationStatus
		{
			get
			{
				return this._SlvApplicationStatus;
			}
			set
			{
				if ((this._SlvApplicationStatus != value))
				{
					this.SendPropertyChanging();
					this._SlvApplicationStatus = value;
					this.SendPropertyChanged("SlvApplicationStatus");
				}
			}
		}
		
		/// <summary>
		/// Not nullable, and like Created it must hold a value inside SQL Server's DateTime range
		/// before insert, which default(DateTime) does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SlvApplicationStatusDate", DbType="DateTime NOT NULL")]
		public global::System.DateTime SlvApplicationStatusDate
		{
			get
			{
				return this._SlvApplicationStatusDate;
			}
			set
			{
				if ((this._SlvApplicationStatusDate != value))
				{
					this.SendPropertyChanging();
					this._SlvApplicationStatusDate = value;
					this.SendPropertyChanged("SlvApplicationStatusDate");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) puts no practical length limit on the reason, unlike the bounded columns
		/// around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SlvApplicationStatusRejectReason", DbType="NVarChar(MAX)")]
		public string SlvApplicationStatusRejectReason
		{
			get
			{
				return this._SlvApplicationStatusRejectReason;
			}
			set
			{
				if ((this._SlvApplicationStatusRejectReason != value))
				{
					this.SendPropertyChanging();
					this._SlvApplicationStatusRejectReason = value;
					this.SendPropertyChanged("SlvApplicationStatusRejectReason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SlvApplicationHandledBy", DbType="NVarChar(100)")]
		public string SlvApplicationHandledBy
		{
			get
			{
				return this._SlvApplicationHandledBy;
			}
			set
			{
				if ((this._SlvApplicationHandledBy != value))
				{
					this.SendPropertyChanging();
					this._SlvApplicationHandledBy = value;
					this.SendPropertyChanged("SlvApplicationHandledBy");
				}
			}
		}
		
		/// <summary>
		/// Stored as Bit NOT NULL; a new object starts as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemovedFromVib", DbType="Bit NOT NULL")]
		public bool RemovedFromVib
		{
			get
			{
				return this._RemovedFromVib;
			}
			set
			{
				if ((this._RemovedFromVib != value))
				{
					this.SendPropertyChanging();
					this._RemovedFromVib = value;
					this.SendPropertyChanged("RemovedFromVib");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Created", DbType="DateTime NOT NULL")]
		public global::System.DateTime Created
		{
			get
			{
				return this._Created;
			}
			set
			{
				if ((this._Created != value))
				{
					this.SendPropertyChanging();
					this._Created = value;
					this.SendPropertyChanged("Created");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_PrescriptionSlvStatusEntity", Storage="_PrescriptionEntity", ThisKey="PrescriptionId", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionEntity PrescriptionEntity
		{
			get
			{
				return this._PrescriptionEntity.Entity;
			}
			set
			{
				PrescriptionEntity previousValue = this._PrescriptionEntity.Entity;
				// Also runs for a first assignment of null, which marks the reference as assigned
				// and sets PrescriptionId to the default Guid.
				if (((previousValue != value) 
							|| (this._PrescriptionEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that during the call this row already reports
						// no prescription.
						this._PrescriptionEntity.Entity = null;
						previousValue.PrescriptionSlvStatusEntities.Remove(this);
					}
					this._PrescriptionEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionSlvStatusEntities.Add(this);
						// Set on the field, bypassing the PrescriptionId setter, whose check would
						// now throw.
						this._PrescriptionId = value.Id;
					}
					else
					{
						this._PrescriptionId = default(global::System.Guid);
					}
					this.SendPropertyChanged("PrescriptionEntity");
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
