#pragma warning disable 1591

namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="dbo.M25Messages")]
	public class M25MessageEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _Id;

		private short _Type;

		private System.Nullable<System.Guid> _DocumentId;

		private System.Guid _PatientId;

		private System.DateTime _Timestamp;

		private string _MsgId;

		private bool _IsOriginal;

		private string _RefToParent;

        private System.Nullable<bool> _Outgoing;

		private EntitySet<M25MessageItemEntity> _M25MessageItemEntities;

		private EntitySet<VibConfirmationEntity> _VibConfirmationEntities;

		private EntityRef<PatientEntity> _PatientEntity;

		public M25MessageEntity()
		{
			this._M25MessageItemEntities = new EntitySet<M25MessageItemEntity>(new Action<M25MessageItemEntity>(this.attach_M25MessageItemEntities), new Action<M25MessageItemEntity>(this.detach_M25MessageItemEntities));
			this._VibConfirmationEntities = new EntitySet<VibConfirmationEntity>(new Action<VibConfirmationEntity>(this.attach_VibConfirmationEntities), new Action<VibConfirmationEntity>(this.detach_VibConfirmationEntities));
			this._PatientEntity = default(EntityRef<PatientEntity>);
		}
		
		[Column(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
		
		[Column(Storage="_Type", DbType="TinyInt NOT NULL")]
		public short Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[Column(Storage="_DocumentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> DocumentId
		{
			get
			{
				return this._DocumentId;
			}
			set
			{
				if ((this._DocumentId != value))
				{
					this.SendPropertyChanging();
					this._DocumentId = value;
					this.SendPropertyChanged("DocumentId");
				}
			}
		}

        [Column(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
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

        [Column(Storage="_Timestamp", DbType="DateTime NOT NULL")]
        public System.DateTime Timestamp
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

        [Column(Storage = "_MsgId", DbType = "NVarChar(100)")]
        public string MsgId
		{
			get
			{
				return this._MsgId;
			}
			set
			{
				if ((this._MsgId != value))
				{
					this.SendPropertyChanging();
					this._MsgId = value;
					this.SendPropertyChanged("MsgId");
				}
			}
		}

        [Column(Storage = "_IsOriginal", DbType = "Bit NOT NULL")]
        public bool IsOriginal
		{
			get
			{
				return this._IsOriginal;
			}
			set
			{
				if ((this._IsOriginal != value))
				{
					this.SendPropertyChanging();
					this._IsOriginal = value;
					this.SendPropertyChanged("IsOriginal");
				}
			}
		}

        [Column(Storage = "_RefToParent", DbType = "NVarChar(100)")]
        public string RefToParent
		{
			get
			{
				return this._RefToParent;
			}
			set
			{
				if ((this._RefToParent != value))
				{
					this.SendPropertyChanging();
					this._RefToParent = value;
					this.SendPropertyChanged("RefToParent");
				}
			}
		}

		[Column(Storage="_Outgoing", DbType="Bit")]
		public System.Nullable<bool> Outgoing
		{
			get
			{
				return this._Outgoing;
			}
			set
			{
				if ((this._Outgoing != value))
				{
					this.SendPropertyChanging();
					this._Outgoing = value;
					this.SendPropertyChanged("Outgoing");
				}
			}
		}
		
		[Association(Name="M25MessageEntity_M25MessageItemEntity", Storage="_M25MessageItemEntities", ThisKey="Id", OtherKey="M25MessageId")]
		public EntitySet<M25MessageItemEntity> M25MessageItemEntities
		{
			get
			{
				return this._M25MessageItemEntities;
			}
			set
			{
				this._M25MessageItemEntities.Assign(value);
			}
		}
		
		[Association(Name="M25MessageEntity_VibConfirmationEntity", Storage="_VibConfirmationEntities", ThisKey="Id", OtherKey="M251MessageId")]
		public EntitySet<VibConfirmationEntity> VibConfirmationEntities
		{
			get
			{
				return this._VibConfirmationEntities;
			}
			set
			{
				this._VibConfirmationEntities.Assign(value);
			}
		}
		
		[Association(Name="PatientEntity_M25MessageEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity
		{
			get
			{
				return this._PatientEntity.Entity;
			}
			set
			{
				PatientEntity previousValue = this._PatientEntity.Entity;
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PatientEntity.Entity = null;
						previousValue.M25MessageEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.M25MessageEntities.Add(this);
						this._PatientId = value.Id;
					}
					else
					{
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
		
		private void attach_M25MessageItemEntities(M25MessageItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.M25MessageEntity = this;
		}
		
		private void detach_M25MessageItemEntities(M25MessageItemEntity entity)
		{
			this.SendPropertyChanging();
			entity.M25MessageEntity = null;
		}
		
		private void attach_VibConfirmationEntities(VibConfirmationEntity entity)
		{
			this.SendPropertyChanging();
			entity.M25MessageEntity = this;
		}
		
		private void detach_VibConfirmationEntities(VibConfirmationEntity entity)
		{
			this.SendPropertyChanging();
			entity.M25MessageEntity = null;
		}
	}
}
#pragma warning restore 1591
