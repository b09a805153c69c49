/*
 * Maps two database tables to objects that DataContext can track, with one class per row type.
 * Each class has a foreign-key Guid column and a reference to its parent entity, and keeps the two
 * in step. Assigning the parent reference rewrites the key column and moves the row between the
 * old and new parents' child collections. Every setter that changes a value raises
 * PropertyChanging before the write and PropertyChanged after it, so the context can record the
 * original values first. Changing a key directly is refused once the parent reference has been
 * loaded or assigned.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
    #region Entitities

    #region VibConfirmationSourceEntity

    /// <summary>
    /// One row of dbo.VibConfirmationSources, linked to its parent confirmation through
    /// VibConfirmationId.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VibConfirmationSources")]
	public class VibConfirmationSourceEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every PropertyChanging call, so the changing event does not
		/// name which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _VibConfirmationId;
		
		private string _InformationSource;

        /// <summary>
        /// Holds the parent confirmation; HasLoadedOrAssignedValue tells whether it has been
        /// fetched or set.
        /// </summary>
        private EntityRef<VibConfirmationEntity> _VibConfirmationEntity;

        public VibConfirmationSourceEntity()
		{
			this._VibConfirmationEntity = default(EntityRef<VibConfirmationEntity>);
		}

		/// <summary>
		/// Primary key; a setter call with the current value raises no events.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VibConfirmationId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid VibConfirmationId
		{
			get
			{
				return this._VibConfirmationId;
			}
			set
			{
				if ((this._VibConfirmationId != value))
				{
					// Once the parent reference is loaded or assigned, the key cannot be changed
					// on its own, because it would stop matching the parent; reassign
					// VibConfirmationEntity instead.
					if (this._VibConfirmationEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VibConfirmationId = value;
					this.SendPropertyChanged("VibConfirmationId");
				}
			}
		}

		/// <summary>
		/// A fixed two-character column that cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InformationSource", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string InformationSource
		{
			get
			{
				return this._InformationSource;
			}
			set
			{
				if ((this._InformationSource != value))
				{
					this.SendPropertyChanging();
					this._InformationSource = value;
					this.SendPropertyChanged("InformationSource");
				}
			}
		}

		/// <summary>
		/// Joins this row's VibConfirmationId to the confirmation's Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VibConfirmationEntity_VibConfirmationSourceEntity", Storage="_VibConfirmationEntity", ThisKey="VibConfirmationId", OtherKey="Id", IsForeignKey=true)]
		public VibConfirmationEntity VibConfirmationEntity
		{
			get
			{
				return this._VibConfirmationEntity.Entity;
			}
			set
			{
				VibConfirmationEntity previousValue = this._VibConfirmationEntity.Entity;
				// This also runs when the new value equals the current one but nothing has been
				// loaded or assigned yet, for example when assigning null to a reference never
				// read. In that case HasLoadedOrAssignedValue becomes true.
				if (((previousValue != value) 
							|| (this._VibConfirmationEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before leaving the old parent's
					// VibConfirmationSourceEntities, so this row no longer points at that parent
					// while it is removed.
					if ((previousValue != null))
					{
						this._VibConfirmationEntity.Entity = null;
						previousValue.VibConfirmationSourceEntities.Remove(this);
					}
					this._VibConfirmationEntity.Entity = value;
					if ((value != null))
					{
						value.VibConfirmationSourceEntities.Add(this);
						// Copies the key from the new parent, so assigning a confirmation with Id
						// G sets VibConfirmationId to G without going through the guarded setter.
						this._VibConfirmationId = value.Id;
					}
					else
					{
						// Detaching leaves the key as Guid.Empty, the all-zero Guid.
						this._VibConfirmationId = default(System.Guid);
					}
					this.SendPropertyChanged("VibConfirmationEntity");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every field write so listeners see the old value.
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

	#endregion

	#region M25LogEntity

	/// <summary>
	/// One row of dbo.M25Log. It has the same change-tracking pattern as the class above, with the
	/// parent being a patient keyed by PatientId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.M25Log")]
	public class M25LogEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _PatientId;
		
		private System.Guid _PrescriptionVersionId;

        private EntityRef<PatientEntity> _PatientEntity;

        public M25LogEntity()
		{
			this._PatientEntity = default(EntityRef<PatientEntity>);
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
					// The key is locked once PatientEntity has been loaded or assigned; change the
					// patient through the reference instead.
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

		/// <summary>
		/// A plain column with no association in this class, so it can be set freely.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriptionVersionId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid PrescriptionVersionId
		{
			get
			{
				return this._PrescriptionVersionId;
			}
			set
			{
				if ((this._PrescriptionVersionId != value))
				{
					this.SendPropertyChanging();
					this._PrescriptionVersionId = value;
					this.SendPropertyChanged("PrescriptionVersionId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_M25LogEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity
		{
			get
			{
				return this._PatientEntity.Entity;
			}
			set
			{
				PatientEntity previousValue = this._PatientEntity.Entity;
				// This passes when the value differs, or when nothing has been loaded or assigned
				// yet, even if both are null.
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this row from the old patient's
						// M25LogEntities.
						this._PatientEntity.Entity = null;
						previousValue.M25LogEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.M25LogEntities.Add(this);
						// PatientId follows the new patient's Id, which keeps the column and the
						// reference in agreement.
						this._PatientId = value.Id;
					}
					else
					{
						// A null patient resets PatientId to Guid.Empty.
						this._PatientId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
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

	#endregion

	#endregion
}
