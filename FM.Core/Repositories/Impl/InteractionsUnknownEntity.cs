/*
 * Maps a row of dbo.InteractionsUnknown, an Id with an Atc string, with no association to other
 * entities. Setters raise PropertyChanging and PropertyChanged only when the value actually
 * changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InteractionsUnknown")]
	public class InteractionsUnknownEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _Atc;

		public InteractionsUnknownEntity()
		{
		}

		/// <summary>
		/// This key is not generated by the database, so the caller must assign a unique Id before
		/// inserting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		/// <summary>
		/// Stored as non-Unicode VarChar(50) and must not be null when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Atc", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no one has subscribed, so setters on an untracked object only assign
		/// the field.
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
