namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InstitutionLogos")]
	public class InstitutionLogoEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private byte[] _Logo;
		
		private EntitySet<InstitutionConfigurationEntity> _InstitutionConfigurationEntities;
		
		public InstitutionLogoEntity()
		{
			this._InstitutionConfigurationEntities = new EntitySet<InstitutionConfigurationEntity>(new Action<InstitutionConfigurationEntity>(this.attach_InstitutionConfigurationEntities), new Action<InstitutionConfigurationEntity>(this.detach_InstitutionConfigurationEntities));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Logo", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public byte[] Logo
		{
			get
			{
				return this._Logo;
			}
			set
			{
				if ((this._Logo != value))
				{
					this.SendPropertyChanging();
					this._Logo = value;
					this.SendPropertyChanged("Logo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InstitutionLogoEntity_InstitutionConfigurationEntity", Storage="_InstitutionConfigurationEntities", ThisKey="Id", OtherKey="LogoId")]
		public EntitySet<InstitutionConfigurationEntity> InstitutionConfigurationEntities
		{
			get
			{
				return this._InstitutionConfigurationEntities;
			}
			set
			{
				this._InstitutionConfigurationEntities.Assign(value);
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
		
		private void attach_InstitutionConfigurationEntities(InstitutionConfigurationEntity entity)
		{
			this.SendPropertyChanging();
			entity.InstitutionLogoEntity = this;
		}
		
		private void detach_InstitutionConfigurationEntities(InstitutionConfigurationEntity entity)
		{
			this.SendPropertyChanging();
			entity.InstitutionLogoEntity = null;
		}
	}
}
