namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FreetextMedications")]
	public class FreeTextMedicationEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _Id;

		private System.Data.Linq.Binary _Timestamp;

		private string _Name;

		private string _ActiveIngredient;

		private string _Atc;

		private string _Strength;

		private string _StrengthUnit;

		private string _Form;

		private string _Amount;

		private string _AmountUnit;

		private string _Group;

		private string _Indication;

		private string _Usage;

		private string _SimplifiedDosing;

		private string _Producer;

		private System.DateTime _Created;

		private string _StrengthUnitCode;

		private string _AmountUnitCode;

		private string _FormCode;

		private string _PreparationType;

		private string _ActiveIngredientRefId;

		private string _StrengthDenominator;

		private string _StrengthDenominatorUnit;

		private string _StrengthDenominatorUnitCode;

		private bool _Active;

		private System.Nullable<System.Guid> _OrganizationId;

		private System.Nullable<System.Guid> _UserId;

		private EntitySet<MedicationKortdoseEntity> _MedicationKortdoseEntities;

		private EntitySet<PreparationItemEntity> _PreparationItemEntities;

		private EntitySet<HelfoApplicationItemEntity> _HelfoApplicationItemEntities;

		private EntitySet<PrescriptionVersionEntity> _PrescriptionVersionEntities;

		private EntityRef<OrganizationHierarchyEntity> _OrganizationHierarchyEntity;

		private EntityRef<UserEntity> _UserEntity;

		public FreeTextMedicationEntity()
		{
			_MedicationKortdoseEntities = new EntitySet<MedicationKortdoseEntity>(new Action<MedicationKortdoseEntity>(this.attach_MedicationKortdoseEntities), new Action<MedicationKortdoseEntity>(this.detach_MedicationKortdoseEntities));
			_PreparationItemEntities = new EntitySet<PreparationItemEntity>(new Action<PreparationItemEntity>(this.attach_PreparationItemEntities), new Action<PreparationItemEntity>(this.detach_PreparationItemEntities));
			_HelfoApplicationItemEntities = new EntitySet<HelfoApplicationItemEntity>(new Action<HelfoApplicationItemEntity>(this.attach_HelfoApplicationItemEntities), new Action<HelfoApplicationItemEntity>(this.detach_HelfoApplicationItemEntities));
			_PrescriptionVersionEntities = new EntitySet<PrescriptionVersionEntity>(new Action<PrescriptionVersionEntity>(this.attach_PrescriptionVersionEntities), new Action<PrescriptionVersionEntity>(this.detach_PrescriptionVersionEntities));
			_OrganizationHierarchyEntity = default(EntityRef<OrganizationHierarchyEntity>);
			_UserEntity = default(EntityRef<UserEntity>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timestamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Timestamp
		{
			get
			{
				return this._Timestamp;
			}
			set
			{
				if ((this._Timestamp != value))
				{
					this.SendPropertyChanging();
					this._Timestamp = value;
					this.SendPropertyChanged("Timestamp");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(256) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveIngredient", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ActiveIngredient = value;
					this.SendPropertyChanged("ActiveIngredient");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Atc", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Atc = value;
					this.SendPropertyChanged("Atc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Strength", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Strength = value;
					this.SendPropertyChanged("Strength");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StrengthUnit", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string StrengthUnit
		{
			get
			{
				return this._StrengthUnit;
			}
			set
			{
				if ((this._StrengthUnit != value))
				{
					this.SendPropertyChanging();
					this._StrengthUnit = value;
					this.SendPropertyChanged("StrengthUnit");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Form", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Form
		{
			get
			{
				return this._Form;
			}
			set
			{
				if ((this._Form != value))
				{
					this.SendPropertyChanging();
					this._Form = value;
					this.SendPropertyChanged("Form");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountUnit", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string AmountUnit
		{
			get
			{
				return this._AmountUnit;
			}
			set
			{
				if ((this._AmountUnit != value))
				{
					this.SendPropertyChanging();
					this._AmountUnit = value;
					this.SendPropertyChanged("AmountUnit");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Group]", Storage="_Group", DbType="NVarChar(10) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Group
		{
			get
			{
				return this._Group;
			}
			set
			{
				if ((this._Group != value))
				{
					this.SendPropertyChanging();
					this._Group = value;
					this.SendPropertyChanged("Group");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Indication", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string Indication
		{
			get
			{
				return this._Indication;
			}
			set
			{
				if ((this._Indication != value))
				{
					this.SendPropertyChanging();
					this._Indication = value;
					this.SendPropertyChanged("Indication");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Usage", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string Usage
		{
			get
			{
				return this._Usage;
			}
			set
			{
				if ((this._Usage != value))
				{
					this.SendPropertyChanging();
					this._Usage = value;
					this.SendPropertyChanged("Usage");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SimplifiedDosing", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string SimplifiedDosing
		{
			get
			{
				return this._SimplifiedDosing;
			}
			set
			{
				if ((this._SimplifiedDosing != value))
				{
					this.SendPropertyChanging();
					this._SimplifiedDosing = value;
					this.SendPropertyChanged("SimplifiedDosing");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Producer", DbType="NVarChar(256) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Producer
		{
			get
			{
				return this._Producer;
			}
			set
			{
				if ((this._Producer != value))
				{
					this.SendPropertyChanging();
					this._Producer = value;
					this.SendPropertyChanged("Producer");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Created", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime Created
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StrengthUnitCode", DbType="NVarChar(10) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string StrengthUnitCode
		{
			get
			{
				return this._StrengthUnitCode;
			}
			set
			{
				if ((this._StrengthUnitCode != value))
				{
					this.SendPropertyChanging();
					this._StrengthUnitCode = value;
					this.SendPropertyChanged("StrengthUnitCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountUnitCode", DbType="NVarChar(10) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string AmountUnitCode
		{
			get
			{
				return this._AmountUnitCode;
			}
			set
			{
				if ((this._AmountUnitCode != value))
				{
					this.SendPropertyChanging();
					this._AmountUnitCode = value;
					this.SendPropertyChanged("AmountUnitCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormCode", DbType="NVarChar(10) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string FormCode
		{
			get
			{
				return this._FormCode;
			}
			set
			{
				if ((this._FormCode != value))
				{
					this.SendPropertyChanging();
					this._FormCode = value;
					this.SendPropertyChanged("FormCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreparationType", DbType="NVarChar(2) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string PreparationType
		{
			get
			{
				return this._PreparationType;
			}
			set
			{
				if ((this._PreparationType != value))
				{
					this.SendPropertyChanging();
					this._PreparationType = value;
					this.SendPropertyChanged("PreparationType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveIngredientRefId", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string ActiveIngredientRefId
		{
			get
			{
				return this._ActiveIngredientRefId;
			}
			set
			{
				if ((this._ActiveIngredientRefId != value))
				{
					this.SendPropertyChanging();
					this._ActiveIngredientRefId = value;
					this.SendPropertyChanged("ActiveIngredientRefId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StrengthDenominator", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string StrengthDenominator
		{
			get
			{
				return this._StrengthDenominator;
			}
			set
			{
				if ((this._StrengthDenominator != value))
				{
					this.SendPropertyChanging();
					this._StrengthDenominator = value;
					this.SendPropertyChanged("StrengthDenominator");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StrengthDenominatorUnit", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string StrengthDenominatorUnit
		{
			get
			{
				return this._StrengthDenominatorUnit;
			}
			set
			{
				if ((this._StrengthDenominatorUnit != value))
				{
					this.SendPropertyChanging();
					this._StrengthDenominatorUnit = value;
					this.SendPropertyChanged("StrengthDenominatorUnit");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StrengthDenominatorUnitCode", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string StrengthDenominatorUnitCode
		{
			get
			{
				return this._StrengthDenominatorUnitCode;
			}
			set
			{
				if ((this._StrengthDenominatorUnitCode != value))
				{
					this.SendPropertyChanging();
					this._StrengthDenominatorUnitCode = value;
					this.SendPropertyChanged("StrengthDenominatorUnitCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				if ((this._Active != value))
				{
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganizationId", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> OrganizationId
		{
			get
			{
				return this._OrganizationId;
			}
			set
			{
				if ((this._OrganizationId != value))
				{
					if (this._OrganizationHierarchyEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OrganizationId = value;
					this.SendPropertyChanged("OrganizationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FreeTextMedicationEntity_MedicationKortdoseEntity", Storage="_MedicationKortdoseEntities", ThisKey="Id", OtherKey="FreetextMedicationId")]
		public EntitySet<MedicationKortdoseEntity> MedicationKortdoseEntities
		{
			get
			{
				return this._MedicationKortdoseEntities;
			}
			set
			{
				this._MedicationKortdoseEntities.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FreeTextMedicationEntity_PreparationItemEntity", Storage="_PreparationItemEntities", ThisKey="Id", OtherKey="FreetextMedicationId")]
		public EntitySet<PreparationItemEntity> PreparationItemEntities
		{
			get
			{
				return this._PreparationItemEntities;
			}
			set
			{
				this._PreparationItemEntities.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FreeTextMedicationEntity_HelfoApplicationItemEntity", Storage="_HelfoApplicationItemEntities", ThisKey="Id", OtherKey="FreeTextMedicationId")]
		public EntitySet<HelfoApplicationItemEntity> HelfoApplicationItemEntities
		{
			get
			{
				return this._HelfoApplicationItemEntities;
			}
			set
			{
				this._HelfoApplicationItemEntities.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FreeTextMedicationEntity_PrescriptionVersionEntity", Storage="_PrescriptionVersionEntities", ThisKey="Id", OtherKey="FreetextMedicationId")]
		public EntitySet<PrescriptionVersionEntity> PrescriptionVersionEntities
		{
			get
			{
				return this._PrescriptionVersionEntities;
			}
			set
			{
				this._PrescriptionVersionEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OrganizationHierarchyEntity_FreeTextMedicationEntity", Storage="_OrganizationHierarchyEntity", ThisKey="OrganizationId", OtherKey="Id", IsForeignKey=true)]
		public OrganizationHierarchyEntity OrganizationHierarchyEntity
		{
			get
			{
				return this._OrganizationHierarchyEntity.Entity;
			}
			set
			{
				OrganizationHierarchyEntity previousValue = this._OrganizationHierarchyEntity.Entity;
				if (((previousValue != value) 
							|| (this._OrganizationHierarchyEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OrganizationHierarchyEntity.Entity = null;
						previousValue.FreeTextMedicationEntities.Remove(this);
					}
					this._OrganizationHierarchyEntity.Entity = value;
					if ((value != null))
					{
						value.FreeTextMedicationEntities.Add(this);
						this._OrganizationId = value.Id;
					}
					else
					{
						this._OrganizationId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("OrganizationHierarchyEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_FreeTextMedicationEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				UserEntity previousValue = this._UserEntity.Entity;
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserEntity.Entity = null;
						previousValue.FreeTextMedicationEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.FreeTextMedicationEntities.Add(this);
						this._UserId = value.Id;
					}
					else
					{
						this._UserId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("UserEntity");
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

		private void attach_MedicationKortdoseEntities(MedicationKortdoseEntity entity)
		{
			this.SendPropertyChanging();
			entity.FreeTextMedicationEntity = this;
		}

		private void detach_MedicationKortdoseEntities(MedicationKortdoseEntity entity)
		{
			this.SendPropertyChanging();
			entity.FreeTextMedicationEntity = null;
		}

		private void attach_PreparationItemEntities(PreparationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.FreeTextMedicationEntity = this;
		}

		private void detach_PreparationItemEntities(PreparationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.FreeTextMedicationEntity = null;
		}

		private void attach_HelfoApplicationItemEntities(HelfoApplicationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.FreeTextMedicationEntity = this;
		}

		private void detach_HelfoApplicationItemEntities(HelfoApplicationItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.FreeTextMedicationEntity = null;
		}

		private void attach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
		{
			this.SendPropertyChanging();
			entity.FreeTextMedicationEntity = this;
		}

		private void detach_PrescriptionVersionEntities(PrescriptionVersionEntity entity)
		{
			this.SendPropertyChanging();
			entity.FreeTextMedicationEntity = null;
		}
	}
}
