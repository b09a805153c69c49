using System;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FreetextMedicationFormToUnitMapping")]
	public partial class FreetextMedicationFormToUnitMappingEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This single instance is reused for every PropertyChanging raise, and its empty name
		/// tells listeners only that the object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _MedicineFormV;
		
		private string _MedicineFormDn;
		
		private string _UnitPackageV;
		
		private string _UnitPackageDn;
		
		public FreetextMedicationFormToUnitMappingEntity()
		{
			// OnCreated is a partial hook; when no other part implements it the language removes
			// the call, so construction does nothing more.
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
				// Id is the only primary-key column; an equal value returns early without hooks or
				// events.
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
		
		/// <summary>
		/// NOT NULL and the 100-character limit describe the column for mapping; the setter itself
		/// checks neither the length nor null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MedicineFormV", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string MedicineFormV
		{
			get
			{
				return this._MedicineFormV;
			}
			set
			{
				// The string != operator compares contents, so assigning an equal but distinct
				// string instance raises no events.
				if ((this._MedicineFormV != value))
				{
					this.OnMedicineFormVChanging(value);
					// PropertyChanging is raised before the field is written so that a listener
					// can still read the old value; LINQ to SQL change tracking relies on this
					// order.
					this.SendPropertyChanging();
					this._MedicineFormV = value;
					this.SendPropertyChanged("MedicineFormV");
					this.OnMedicineFormVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MedicineFormDn", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string MedicineFormDn
		{
			get
			{
				return this._MedicineFormDn;
			}
			set
			{
				if ((this._MedicineFormDn != value))
				{
					this.OnMedicineFormDnChanging(value);
					this.SendPropertyChanging();
					this._MedicineFormDn = value;
					this.SendPropertyChanged("MedicineFormDn");
					this.OnMedicineFormDnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPackageV", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string UnitPackageV
		{
			get
			{
				return this._UnitPackageV;
			}
			set
			{
				if ((this._UnitPackageV != value))
				{
					this.OnUnitPackageVChanging(value);
					this.SendPropertyChanging();
					this._UnitPackageV = value;
					this.SendPropertyChanged("UnitPackageV");
					this.OnUnitPackageVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPackageDn", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string UnitPackageDn
		{
			get
			{
				return this._UnitPackageDn;
			}
			set
			{
				if ((this._UnitPackageDn != value))
				{
					this.OnUnitPackageDnChanging(value);
					this.SendPropertyChanging();
					this._UnitPackageDn = value;
					this.SendPropertyChanged("UnitPackageDn");
					this.OnUnitPackageDnChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method is protected and virtual so a subclass can intercept notifications; it
		/// raises nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, each raise here carries the changed property's name, so new
		/// event args are allocated per call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#region Changing and Changed Handlers
		/// <summary>
		/// Each Changing hook below sees the incoming value before any event fires, and each
		/// Changed hook runs after the events; hooks with no implementation cost nothing.
		/// </summary>
		partial void OnCreated();
		partial void OnIdChanging(System.Guid value);
		partial void OnIdChanged();
		partial void OnMedicineFormVChanging(string value);
		partial void OnMedicineFormVChanged();
		partial void OnMedicineFormDnChanging(string value);
		partial void OnMedicineFormDnChanged();
		partial void OnUnitPackageVChanging(string value);
		partial void OnUnitPackageVChanged();
		partial void OnUnitPackageDnChanging(string value);
		partial void OnUnitPackageDnChanged();
		#endregion
	}
}
