/*
 * Maps each row of dbo.FestRecordsView to a plain LINQ to SQL class with eight columns. Each
 * setter compares the new value with the stored field. Only when they differ does it call a
 * Changing hook, store the value and call a Changed hook. The class raises no change events and
 * marks no column as primary key, so LINQ to SQL can read rows into it but refuses to insert,
 * update or delete them through SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FestRecordsView")]
	public partial class FestRecordsView
	{
		
		/// <summary>
		/// Mapped as NVarChar(50) NOT NULL with CanBeNull=false, so every row read is expected to
		/// carry a value here.
		/// </summary>
		private string _Id;
		
		private string _Type;
		
		private System.DateTime _Registered;
		
		private bool _IsActive;
		
		private System.Nullable<bool> _IsLatest;
		
		private string _Compression;
		
		private System.Data.Linq.Binary _XmlCompressed;
		
		private string _XmlUncompressed;

	    #region Extensibility Method Definitions
	    /// <summary>
	    /// Hooks for the setters below. Where no other part of this partial class implements one,
	    /// calls to it have no effect and their arguments are not evaluated.
	    /// </summary>
	    partial void OnCreated();
	    partial void OnIdChanging(string value);
	    partial void OnIdChanged();
	    partial void OnTypeChanging(string value);
	    partial void OnTypeChanged();
	    partial void OnRegisteredChanging(System.DateTime value);
	    partial void OnRegisteredChanged();
	    partial void OnIsActiveChanging(bool value);
	    partial void OnIsActiveChanged();
	    partial void OnIsLatestChanging(System.Nullable<bool> value);
	    partial void OnIsLatestChanged();
	    partial void OnCompressionChanging(string value);
	    partial void OnCompressionChanged();
	    partial void OnXmlCompressedChanging(System.Data.Linq.Binary value);
	    partial void OnXmlCompressedChanged();
	    partial void OnXmlUncompressedChanging(string value);
	    partial void OnXmlUncompressedChanged();
	    #endregion
		
		/// <summary>
		/// Only OnCreated runs, so fields keep their defaults: null strings and nullable, false for
		/// IsActive and DateTime.MinValue for Registered.
		/// </summary>
		public FestRecordsView()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// The inequality test keeps the hooks from firing for a value equal to the current
				// one; string != compares contents, not references.
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this._Id = value;
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.OnTypeChanging(value);
					this._Type = value;
					this.OnTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Registered", DbType="DateTime NOT NULL")]
		public System.DateTime Registered
		{
			get
			{
				return this._Registered;
			}
			set
			{
				if ((this._Registered != value))
				{
					this.OnRegisteredChanging(value);
					this._Registered = value;
					this.OnRegisteredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL")]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this._IsActive = value;
					this.OnIsActiveChanged();
				}
			}
		}
		

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLatest", DbType="Bit")]
		public System.Nullable<bool> IsLatest
		{
			get
			{
				return this._IsLatest;
			}
			set
			{
				// Lifted comparison on a nullable bool: null and false count as different, so
				// moving between them runs both hooks.
				if ((this._IsLatest != value))
				{
					this.OnIsLatestChanging(value);
					this._IsLatest = value;
					this.OnIsLatestChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(1) allows one character at most; the setter checks no length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Compression", DbType="NVarChar(1)")]
		public string Compression
		{
			get
			{
				return this._Compression;
			}
			set
			{
				if ((this._Compression != value))
				{
					this.OnCompressionChanging(value);
					this._Compression = value;
					this.OnCompressionChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this binary column out of the optimistic-concurrency comparison
		/// LINQ to SQL would otherwise build from original values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XmlCompressed", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary XmlCompressed
		{
			get
			{
				return this._XmlCompressed;
			}
			set
			{
				if ((this._XmlCompressed != value))
				{
					this.OnXmlCompressedChanging(value);
					this._XmlCompressed = value;
					this.OnXmlCompressedChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column beside the binary one above; nothing in this class chooses between them or
		/// converts one into the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XmlUncompressed", DbType="NVarChar(MAX)")]
		public string XmlUncompressed
		{
			get
			{
				return this._XmlUncompressed;
			}
			set
			{
				if ((this._XmlUncompressed != value))
				{
					this.OnXmlUncompressedChanging(value);
					this._XmlUncompressed = value;
					this.OnXmlUncompressedChanged();
				}
			}
		}
	}
}
