/*
 * Maps one row of dbo.MedicationSearchData to a LINQ to SQL object with change notification. It
 * has no relations: every property is a plain column. Every setter skips work when the new value
 * equals the old one. Otherwise it calls an optional partial hook, raises PropertyChanging with a
 * shared empty-name argument, writes the field, raises PropertyChanged with the property name and
 * calls a second hook. The constructor only runs OnCreated, so all fields start at their .NET
 * defaults until a query fills them or the caller sets them.
 */
#pragma warning disable 1591

namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MedicationSearchData")]
	public partial class MedicationSearchData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging event, so no allocation happens per set. The empty
		/// name tells handlers nothing about which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key, held as a string of up to 50 characters, not a Guid.
		/// </summary>
		private string _Id;
		
		/// <summary>
		/// Maps to a one-character NChar column. A new object starts with '\0' until it is set.
		/// </summary>
		private char _ItemType;
		
		private string _NameFormStrength;
		
		private string _ActiveIngredient;
		
		private string _Atc;
		
		private string _Amount;
		
		private string _Dosing;
		
		private string _Flags;
		
		private string _LegemiddelForm;
		
		/// <summary>
		/// Held as double but stored in a Decimal(15,5) column, which allows 10 digits before the
		/// point and 5 after, so values are converted in both directions.
		/// </summary>
		private double _PackageSize;
		
		private string _ItemId;
		
		private string _VirkestoffsHash;
		
		/// <summary>
		/// OrganizationUnitId, ItemUserId and InstitutionId are independent nullable Guid columns.
		/// Null means no value, and nothing here checks them against each other.
		/// </summary>
		private System.Nullable<System.Guid> _OrganizationUnitId;

        private System.Nullable<System.Guid> _ItemUserId;
		
		private System.Nullable<bool> _Opioidsoknad;

        private string _ShortName;

        private string _Strength;

        private System.Nullable<System.Guid> _InstitutionId;

    #region Extensibility Method Definitions
    /// <summary>
    /// Optional per-property hooks. Under C# partial-method rules, a hook with no body is dropped
    /// together with its calls.
    /// </summary>
    partial void OnCreated();
    partial void OnIdChanging(string value);
    partial void OnIdChanged();
    partial void OnItemTypeChanging(char value);
    partial void OnItemTypeChanged();
    partial void OnNameFormStrengthChanging(string value);
    partial void OnNameFormStrengthChanged();
    partial void OnActiveIngredientChanging(string value);
    partial void OnActiveIngredientChanged();
    partial void OnAtcChanging(string value);
    partial void OnAtcChanged();
    partial void OnAmountChanging(string value);
    partial void OnAmountChanged();
    partial void OnDosingChanging(string value);
    partial void OnDosingChanged();
    partial void OnFlagsChanging(string value);
    partial void OnFlagsChanged();
    partial void OnLegemiddelFormChanging(string value);
    partial void OnLegemiddelFormChanged();
    partial void OnPackageSizeChanging(double value);
    partial void OnPackageSizeChanged();
    partial void OnItemIdChanging(string value);
    partial void OnItemIdChanged();
    partial void OnVirkestoffsHashChanging(string value);
    partial void OnVirkestoffsHashChanged();
    partial void OnOrganizationUnitIdChanging(System.Nullable<System.Guid> value);
    partial void OnOrganizationUnitIdChanged();
    partial void OnItemUserIdChanging(System.Nullable<System.Guid> value);
    partial void OnItemUserIdChanged();
    partial void OnOpioidsoknadChanging(System.Nullable<bool> value);
    partial void OnOpioidsoknadChanged();
    partial void OnShortNameChanging(string value);
    partial void OnShortNameChanged();
    partial void OnStrengthChanging(string value);
    partial void OnStrengthChanged();
    partial void OnInstitutionIdChanging(System.Nullable<System.Guid> value);
    partial void OnInstitutionIdChanged();
    #endregion

        /// <summary>
        /// Creates no collections or references because the entity has none. String fields stay
        /// null here even where the mapped columns are NOT NULL.
        /// </summary>
        public MedicationSearchData()
        {
			OnCreated();
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL describe the column for the mapping. The setter itself does
		/// not reject null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string raises no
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemType", DbType="NChar(1) NOT NULL")]
		public char ItemType
		{
			get
			{
				return this._ItemType;
			}
			set
			{
				// char is compared by value. Assigning the same character again is silent.
				if ((this._ItemType != value))
				{
					this.OnItemTypeChanging(value);
					this.SendPropertyChanging();
					this._ItemType = value;
					this.SendPropertyChanged("ItemType");
					this.OnItemTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Like most string columns here, it is marked non-nullable with a length cap (255). The
		/// setter enforces neither rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameFormStrength", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string NameFormStrength
		{
			get
			{
				return this._NameFormStrength;
			}
			set
			{
				if ((this._NameFormStrength != value))
				{
					this.OnNameFormStrengthChanging(value);
					this.SendPropertyChanging();
					this._NameFormStrength = value;
					this.SendPropertyChanged("NameFormStrength");
					this.OnNameFormStrengthChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX), so unlike the other strings this column has no fixed length cap. Dosing
		/// is mapped the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveIngredient", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ActiveIngredient
		{
			get
			{
				return this._ActiveIngredient;
			}
			set
			{
				if ((this._ActiveIngredient != value))
				{
					this.OnActiveIngredientChanging(value);
					this.SendPropertyChanging();
					this._ActiveIngredient = value;
					this.SendPropertyChanged("ActiveIngredient");
					this.OnActiveIngredientChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Atc", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string Atc
		{
			get
			{
				return this._Atc;
			}
			set
			{
				if ((this._Atc != value))
				{
					this.OnAtcChanging(value);
					this.SendPropertyChanging();
					this._Atc = value;
					this.SendPropertyChanged("Atc");
					this.OnAtcChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dosing", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Dosing
		{
			get
			{
				return this._Dosing;
			}
			set
			{
				if ((this._Dosing != value))
				{
					this.OnDosingChanging(value);
					this.SendPropertyChanging();
					this._Dosing = value;
					this.SendPropertyChanged("Dosing");
					this.OnDosingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Flags", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string Flags
		{
			get
			{
				return this._Flags;
			}
			set
			{
				if ((this._Flags != value))
				{
					this.OnFlagsChanging(value);
					this.SendPropertyChanging();
					this._Flags = value;
					this.SendPropertyChanged("Flags");
					this.OnFlagsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegemiddelForm", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string LegemiddelForm
		{
			get
			{
				return this._LegemiddelForm;
			}
			set
			{
				if ((this._LegemiddelForm != value))
				{
					this.OnLegemiddelFormChanging(value);
					this.SendPropertyChanging();
					this._LegemiddelForm = value;
					this.SendPropertyChanged("LegemiddelForm");
					this.OnLegemiddelFormChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageSize", DbType="Decimal(15,5) NOT NULL")]
		public double PackageSize
		{
			get
			{
				return this._PackageSize;
			}
			set
			{
				// A double compares by value, but NaN never equals itself, so assigning NaN raises
				// the events again on every set.
				if ((this._PackageSize != value))
				{
					this.OnPackageSizeChanging(value);
					this.SendPropertyChanging();
					this._PackageSize = value;
					this.SendPropertyChanged("PackageSize");
					this.OnPackageSizeChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar rather than NVarChar, so this column holds non-Unicode text, unlike the other
		/// string columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					this.OnItemIdChanging(value);
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
					this.OnItemIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Limited to 32 characters and non-nullable. The setter checks neither limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VirkestoffsHash", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
		public string VirkestoffsHash
		{
			get
			{
				return this._VirkestoffsHash;
			}
			set
			{
				if ((this._VirkestoffsHash != value))
				{
					this.OnVirkestoffsHashChanging(value);
					this.SendPropertyChanging();
					this._VirkestoffsHash = value;
					this.SendPropertyChanged("VirkestoffsHash");
					this.OnVirkestoffsHashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganizationUnitId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> OrganizationUnitId
		{
			get
			{
				return this._OrganizationUnitId;
			}
			set
			{
				if ((this._OrganizationUnitId != value))
				{
					this.OnOrganizationUnitIdChanging(value);
					this.SendPropertyChanging();
					this._OrganizationUnitId = value;
					this.SendPropertyChanged("OrganizationUnitId");
					this.OnOrganizationUnitIdChanged();
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemUserId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ItemUserId
		{
			get
			{
				return this._ItemUserId;
			}
			set
			{
				if ((this._ItemUserId != value))
				{
					this.OnItemUserIdChanging(value);
					this.SendPropertyChanging();
					this._ItemUserId = value;
					this.SendPropertyChanged("ItemUserId");
					this.OnItemUserIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Bit with three states: null, false and true. A move from null to false counts
		/// as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opioidsoknad", DbType="Bit")]
		public System.Nullable<bool> Opioidsoknad
		{
			get
			{
				return this._Opioidsoknad;
			}
			set
			{
				if ((this._Opioidsoknad != value))
				{
					this.OnOpioidsoknadChanging(value);
					this.SendPropertyChanging();
					this._Opioidsoknad = value;
					this.SendPropertyChanged("Opioidsoknad");
					this.OnOpioidsoknadChanged();
				}
			}
		}

        /// <summary>
        /// ShortName and Strength follow the same NVarChar(255) NOT NULL mapping as
        /// NameFormStrength, with no checks in the setters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ShortName
		{
			get
			{
				return this._ShortName;
			}
			set
			{
				if ((this._ShortName != value))
				{
					this.OnShortNameChanging(value);
					this.SendPropertyChanging();
					this._ShortName = value;
					this.SendPropertyChanged("ShortName");
					this.OnShortNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Strength", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Strength
		{
			get
			{
				return this._Strength;
			}
			set
			{
				if ((this._Strength != value))
				{
					this.OnStrengthChanging(value);
					this.SendPropertyChanging();
					this._Strength = value;
					this.SendPropertyChanged("Strength");
					this.OnStrengthChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable, so null and a Guid are distinct states, and null→null assignments are silent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstitutionId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> InstitutionId
		{
			get
			{
				return this._InstitutionId;
			}
			set
			{
				if ((this._InstitutionId != value))
				{
					this.OnInstitutionIdChanging(value);
					this.SendPropertyChanging();
					this._InstitutionId = value;
					this.SendPropertyChanged("InstitutionId");
					this.OnInstitutionIdChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached, and otherwise passes the shared empty-name
		/// arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh arguments on each call so that handlers receive the exact property name
		/// passed in by the setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
