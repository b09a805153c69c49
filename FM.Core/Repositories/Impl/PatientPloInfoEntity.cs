/*
 * Maps rows of dbo.PatientPloInfo to a LINQ to SQL entity on the parent side of three one-to-many
 * associations: electronic addresses, addresses and patients. Each child is matched by this row's
 * Id against its PatientPloInfoId. With no foreign keys of its own, every scalar setter follows
 * one pattern. It skips equal values, otherwise runs the Changing hook, raises PropertyChanging,
 * stores the value, raises PropertyChanged and runs the Changed hook. The three EntitySets are
 * built in the constructor with attach and detach callbacks, so a child added to or removed from a
 * set has its PatientPloInfoEntity reference set to this row or cleared.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PatientPloInfo")]
	public partial class PatientPloInfoEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty-name arguments, so PropertyChanging from this class never says which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		/// <summary>
		/// Only this flag and Id are NOT NULL columns; the other scalar columns accept null.
		/// </summary>
		private bool _PloManaged;
		
		private string _PloHerId;
		
		private string _PloName;
		
		private string _PloUnitMunicipality;
		
		private string _Comment;
		
		/// <summary>
		/// Three-state flag. The lifted != in its setter treats a move between null and false as a
		/// real change.
		/// </summary>
		private System.Nullable<bool> _WithAnotherContract;
		
		private EntitySet<PatientPloElectronicAddressEntity> _PatientPloElectronicAddressEntities;

		private EntitySet<PatientPloAddressEntity> _PatientPloAddressEntities;

		private EntitySet<PatientEntity> _PatientEntities;

	    #region Extensibility Method Definitions
	    partial void OnCreated();
	    partial void OnIdChanging(System.Guid value);
	    partial void OnIdChanged();
	    partial void OnPloManagedChanging(bool value);
	    partial void OnPloManagedChanged();
	    partial void OnPloHerIdChanging(string value);
	    partial void OnPloHerIdChanged();
	    partial void OnPloNameChanging(string value);
	    partial void OnPloNameChanged();
	    partial void OnPloUnitMunicipalityChanging(string value);
	    partial void OnPloUnitMunicipalityChanged();
	    partial void OnCommentChanging(string value);
	    partial void OnCommentChanged();
	    partial void OnWithAnotherContractChanging(System.Nullable<bool> value);
	    partial void OnWithAnotherContractChanged();
	    #endregion

		/// <summary>
		/// All three sets exist before OnCreated runs, so a hook implementation can already use
		/// them.
		/// </summary>
		public PatientPloInfoEntity()
		{
			this._PatientPloElectronicAddressEntities = new EntitySet<PatientPloElectronicAddressEntity>(new Action<PatientPloElectronicAddressEntity>(this.attach_PatientPloElectronicAddressEntities), new Action<PatientPloElectronicAddressEntity>(this.detach_PatientPloElectronicAddressEntities));
			this._PatientPloAddressEntities = new EntitySet<PatientPloAddressEntity>(new Action<PatientPloAddressEntity>(this.attach_PatientPloAddressEntities), new Action<PatientPloAddressEntity>(this.detach_PatientPloAddressEntities));
			this._PatientEntities = new EntitySet<PatientEntity>(new Action<PatientEntity>(this.attach_PatientEntities), new Action<PatientEntity>(this.detach_PatientEntities));
			this.OnCreated();
		}
		
		/// <summary>
		/// Primary key and ThisKey of all three associations, so every child set is matched against
		/// this value.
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
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PloManaged", DbType="Bit NOT NULL")]
		public bool PloManaged
		{
			get
			{
				return this._PloManaged;
			}
			set
			{
				if ((this._PloManaged != value))
				{
					this.OnPloManagedChanging(value);
					this.SendPropertyChanging();
					this._PloManaged = value;
					this.SendPropertyChanged("PloManaged");
					this.OnPloManagedChanged();
				}
			}
		}
		
		/// <summary>
		/// The setters don't check the lengths from the column types (10, 100, 32 and 1000
		/// characters). An over-long value is left to the database to reject when it is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PloHerId", DbType="NVarChar(10)")]
		public string PloHerId
		{
			get
			{
				return this._PloHerId;
			}
			set
			{
				if ((this._PloHerId != value))
				{
					this.OnPloHerIdChanging(value);
					this.SendPropertyChanging();
					this._PloHerId = value;
					this.SendPropertyChanged("PloHerId");
					this.OnPloHerIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PloName", DbType="NVarChar(100)")]
		public string PloName
		{
			get
			{
				return this._PloName;
			}
			set
			{
				if ((this._PloName != value))
				{
					this.OnPloNameChanging(value);
					this.SendPropertyChanging();
					this._PloName = value;
					this.SendPropertyChanged("PloName");
					this.OnPloNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PloUnitMunicipality", DbType="NVarChar(32)")]
		public string PloUnitMunicipality
		{
			get
			{
				return this._PloUnitMunicipality;
			}
			set
			{
				if ((this._PloUnitMunicipality != value))
				{
					this.OnPloUnitMunicipalityChanging(value);
					this.SendPropertyChanging();
					this._PloUnitMunicipality = value;
					this.SendPropertyChanged("PloUnitMunicipality");
					this.OnPloUnitMunicipalityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(1000)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.OnCommentChanging(value);
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					this.OnCommentChanged();
				}
			}
		}

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WithAnotherContract", DbType="Bit")]
		public System.Nullable<bool> WithAnotherContract
		{
			get
			{
				return this._WithAnotherContract;
			}
			set
			{
				if ((this._WithAnotherContract != value))
				{
					this.OnWithAnotherContractChanging(value);
					this.SendPropertyChanging();
					this._WithAnotherContract = value;
					this.SendPropertyChanged("WithAnotherContract");
					this.OnWithAnotherContractChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientPloInfoEntity_PatientPloElectronicAddressEntity", Storage="_PatientPloElectronicAddressEntities", ThisKey="Id", OtherKey="PatientPloInfoId")]
		public EntitySet<PatientPloElectronicAddressEntity> PatientPloElectronicAddressEntities
		{
			get
			{
				return this._PatientPloElectronicAddressEntities;
			}
			set
			{
				// Assign refills the existing set instead of swapping in the given object, so the
				// constructor's callbacks remain attached; the other two set properties work the
				// same way.
				this._PatientPloElectronicAddressEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientPloInfoEntity_PatientPloAddressEntity", Storage="_PatientPloAddressEntities", ThisKey="Id", OtherKey="PatientPloInfoId")]
		public EntitySet<PatientPloAddressEntity> PatientPloAddressEntities
		{
			get
			{
				return this._PatientPloAddressEntities;
			}
			set
			{
				this._PatientPloAddressEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientPloInfoEntity_PatientEntity", Storage="_PatientEntities", ThisKey="Id", OtherKey="PatientPloInfoId")]
		public EntitySet<PatientEntity> PatientEntities
		{
			get
			{
				return this._PatientEntities;
			}
			set
			{
				this._PatientEntities.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual, so a subclass can change how the shared empty-name notice is sent.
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
				// Fresh arguments on each call, carrying the name of the changed property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an electronic address joins the set. It raises this row's PropertyChanging,
		/// then makes the address point back to this row.
		/// </summary>
		private void attach_PatientPloElectronicAddressEntities(PatientPloElectronicAddressEntity entity)
		{
			this.SendPropertyChanging();
			entity.PatientPloInfoEntity = this;
		}
		
		/// <summary>
		/// Runs when an electronic address leaves the set; its reference to this row is set to
		/// null.
		/// </summary>
		private void detach_PatientPloElectronicAddressEntities(PatientPloElectronicAddressEntity entity)
		{
			this.SendPropertyChanging();
			entity.PatientPloInfoEntity = null;
		}
		
		private void attach_PatientPloAddressEntities(PatientPloAddressEntity entity)
		{
			this.SendPropertyChanging();
			entity.PatientPloInfoEntity = this;
		}
		
		private void detach_PatientPloAddressEntities(PatientPloAddressEntity entity)
		{
			this.SendPropertyChanging();
			entity.PatientPloInfoEntity = null;
		}
		
		/// <summary>
		/// Same pair for patients. Detaching sets the patient's PatientPloInfoEntity to null, and
		/// what that does to its key is up to PatientEntity's own setter.
		/// </summary>
		private void attach_PatientEntities(PatientEntity entity)
		{
			this.SendPropertyChanging();
			entity.PatientPloInfoEntity = this;
		}
		
		private void detach_PatientEntities(PatientEntity entity)
		{
			this.SendPropertyChanging();
			entity.PatientPloInfoEntity = null;
		}
	}
}
