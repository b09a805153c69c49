/*
 * Maps a row of dbo.UserSpecialities, attaching a speciality string to a UserEntity and flagging
 * whether the user added it. Id is a database identity and the only key, so the mapping itself
 * does not make a speciality unique per user. Setters raise PropertyChanging before and
 * PropertyChanged after a real change. The UserEntity setter moves the row between users'
 * UserSpecialityEntities collections while keeping UserId in step.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserSpecialities")]
	public class UserSpecialityEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private global::System.Guid _UserId;
		
		private string _Speciality;
		
		private bool _IsAddedByUser;
		
		private EntityRef<UserEntity> _UserEntity;

		public UserSpecialityEntity()
		{
			this._UserEntity = default(EntityRef<UserEntity>);
		}

		/// <summary>
		/// Filled by the database on insert and copied back into this object afterwards, so a value
		/// set before insert is not the one stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL")]
		public global::System.Guid UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					// Once UserEntity has been loaded or assigned, a different UserId throws;
					// change the user through UserEntity instead.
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
		
		/// <summary>
		/// Non-null NVarChar(50): null or more than 50 characters fails when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Speciality", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Speciality
		{
			get
			{
				return this._Speciality;
			}
			set
			{
				if ((this._Speciality != value))
				{
					this.SendPropertyChanging();
					this._Speciality = value;
					this.SendPropertyChanged("Speciality");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAddedByUser", DbType="Bit NOT NULL")]
		public bool IsAddedByUser
		{
			get
			{
				return this._IsAddedByUser;
			}
			set
			{
				if ((this._IsAddedByUser != value))
				{
					this.SendPropertyChanging();
					this._IsAddedByUser = value;
					this.SendPropertyChanged("IsAddedByUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_UserSpecialityEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				UserEntity previousValue = this._UserEntity.Entity;
				// Example: when user U is assigned to a new row, there is no previous user, so the
				// row is added to U's collection and UserId becomes U.Id. Later setting UserEntity
				// = null removes it from that collection and resets UserId to the default Guid.
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserEntity.Entity = null;
						previousValue.UserSpecialityEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.UserSpecialityEntities.Add(this);
						this._UserId = value.Id;
					}
					else
					{
						this._UserId = default(global::System.Guid);
					}
					this.SendPropertyChanged("UserEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no listener nothing is raised, so setters on an object no DataContext tracks only
		/// assign the field.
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
}
