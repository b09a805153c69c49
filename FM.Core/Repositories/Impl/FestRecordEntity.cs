/*
 * Maps a row of the dbo.FestRecordsView view for LINQ to SQL and holds its XML payload in either
 * compressed or plain form. Each column setter raises PropertyChanging before storing a new value
 * and PropertyChanged after it, which is how a DataContext tracks edits. Callers read and write
 * the payload through Xml. Xml goes through an ICompressManager that the instance resolves from
 * the StructureMap container when it is created. Link rows reach this record through an EntitySet
 * keyed on FestRecordId, and its callbacks keep the back-reference on each link in step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using FM.Core.Framework.Compression;
using StructureMap;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FestRecordsView")]
	public class FestRecordEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name serves every PropertyChanging
		/// raise, so no new object is allocated for each change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Id;
		
		private string _Type;
		
		private System.DateTime _Registered;
		
		private bool _IsActive;
		
		private System.Nullable<bool> _IsLatest;
		
		private string _Compression;
		
		private byte[] _XmlCompressed;

		private string _XmlUncompressed;
		
		private EntitySet<FestRecordLinkEntity> _FestRecordLinkEntities;

		/// <summary>
		/// Each new instance resolves this, including instances LINQ to SQL builds from query
		/// results. The container must therefore have an ICompressManager registered before any
		/// record is created or loaded.
		/// </summary>
		readonly ICompressManager compressManager = ObjectFactory.GetInstance<ICompressManager>();

		public FestRecordEntity()
		{
			this._FestRecordLinkEntities = new EntitySet<FestRecordLinkEntity>(new Action<FestRecordLinkEntity>(this.attach_FestRecordLinkEntities), new Action<FestRecordLinkEntity>(this.detach_FestRecordLinkEntities));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Id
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
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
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
					this.SendPropertyChanging();
					this._Registered = value;
					this.SendPropertyChanged("Registered");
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
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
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
				if ((this._IsLatest != value))
				{
					this.SendPropertyChanging();
					this._IsLatest = value;
					this.SendPropertyChanged("IsLatest");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Compression = value;
					this.SendPropertyChanged("Compression");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps the binary payload out of the optimistic-concurrency comparison
		/// that LINQ to SQL builds for updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XmlCompressed", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public byte[] XmlCompressed
		{
			get
			{
				return this._XmlCompressed;
			}
			set
			{
				if ((this._XmlCompressed != value))
				{
					this.SendPropertyChanging();
					this._XmlCompressed = value;
					this.SendPropertyChanged("XmlCompressed");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._XmlUncompressed = value;
					this.SendPropertyChanged("XmlUncompressed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FestRecordEntity_FestRecordLinkEntity", Storage="_FestRecordLinkEntities", ThisKey="Id", OtherKey="FestRecordId")]
		public EntitySet<FestRecordLinkEntity> FestRecordLinkEntities
		{
			get
			{
				return this._FestRecordLinkEntities;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object
				// itself, so the attach and detach callbacks wired in the constructor keep firing.
				this._FestRecordLinkEntities.Assign(value);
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
		
		/// <summary>
		/// Runs when a link is added to the set and points that link back at this record. The
		/// detach callback below clears the reference when the link is removed.
		/// </summary>
		private void attach_FestRecordLinkEntities(FestRecordLinkEntity entity)
		{
			this.SendPropertyChanging();
			entity.FestRecordEntity = this;
		}
		
		private void detach_FestRecordLinkEntities(FestRecordLinkEntity entity)
		{
			this.SendPropertyChanging();
			entity.FestRecordEntity = null;
		}

		/// <summary>
		/// Decompresses whenever a compression marker other than "0" is present, or when no plain
		/// text is stored. Otherwise it returns XmlUncompressed unchanged. Example: Compression "0"
		/// with XmlUncompressed "&lt;a/&gt;" returns "&lt;a/&gt;". Compression null with
		/// XmlUncompressed null passes XmlCompressed and a null marker to DeCompress.
		/// </summary>
		public string Xml {
			get {
				if ((Compression != null && Compression != "0") || XmlUncompressed == null)
					return compressManager.DeCompress(XmlCompressed, Compression);
				return XmlUncompressed;
			}
			// Writing always stores the compressed bytes and the manager's algorithm marker, then
			// clears XmlUncompressed so that a later read takes the decompression branch. Each
			// assignment goes through the notifying setters, so all three columns register as
			// changed.
			set {
				XmlCompressed = compressManager.Compress(value);
				Compression = compressManager.CompressionAlgorithm;
				XmlUncompressed = null;
			}
		}
	}
}
