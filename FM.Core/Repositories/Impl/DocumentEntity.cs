/*
 * Maps one row of dbo.Documents and keeps the document text either compressed in DataCompressed or
 * as plain text in DataUncompressed, with Compression naming how the bytes were packed. The Data
 * property is the single read and write path: reading chooses a column from Compression and
 * DataUncompressed, and writing always compresses through the container-resolved ICompressManager.
 * SetTypeObjectData and GetTypedObjectData sit above Data and turn typed XML objects into that
 * text and back. SetTypeObjectData also queues changes to the document's link rows on the given
 * FmDataContext, so those changes are only pending until the caller submits that context.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Core.Framework;
using FM.Core.Framework.Compression;
using StructureMap;
using Xml.Schema.Linq;

namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Documents")]
	public partial class DocumentEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification, so raising it allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _Type;
		
		private string _Compression;
		
		private byte[] _DataCompressed;
		
		private string _DataUncompressed;

	    /// <summary>
	    /// Resolved from the StructureMap container whenever an instance is built, including rows
	    /// the data context materializes, so the container must be configured before any document
	    /// is created or loaded.
	    /// </summary>
	    private readonly ICompressManager compressManager = ObjectFactory.GetInstance<ICompressManager>();

		public DocumentEntity()
		{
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
				// The guard means assigning an equal value raises no events and calls no hooks;
				// otherwise the Changing hook still sees the old field, and the Changed hook runs
				// after listeners are told.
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
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					this.OnTypeChanged();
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
					this.OnCompressionChanging(value);
					this.SendPropertyChanging();
					this._Compression = value;
					this.SendPropertyChanged("Compression");
					this.OnCompressionChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this large binary column out of the optimistic concurrency
		/// comparison when an update is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCompressed", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public byte[] DataCompressed
		{
			get
			{
				return this._DataCompressed;
			}
			set
			{
				// For arrays != compares references, so assigning a new array with identical bytes
				// still counts as a change and raises both events.
				if ((this._DataCompressed != value))
				{
					this.OnDataCompressedChanging(value);
					this.SendPropertyChanging();
					this._DataCompressed = value;
					this.SendPropertyChanged("DataCompressed");
					this.OnDataCompressedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataUncompressed", DbType="NVarChar(MAX)")]
		public string DataUncompressed
		{
			get
			{
				return this._DataUncompressed;
			}
			set
			{
				if ((this._DataUncompressed != value))
				{
					this.OnDataUncompressedChanging(value);
					this.SendPropertyChanging();
					this._DataUncompressed = value;
					this.SendPropertyChanged("DataUncompressed");
					this.OnDataUncompressedChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sent before each field is overwritten so a tracking listener can note the entity's state
		/// while it still holds the old values.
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

	    public string Data
	    {
	        get
	        {
                // Uncompressed data is marked by a Compression of "0" or null. If null,
                // it was created by a Framework version which did not support
                // the compression feature.
	            if ((Compression != null && Compression != "0") || DataUncompressed == null)
	            {
	                // Also taken when DataUncompressed is null whatever Compression holds, so a
	                // row with Compression "0" and no plain text is still passed to DeCompress
	                // with the tag "0".
	                return compressManager.DeCompress(DataCompressed, Compression);
	            }

	            // Reached only for Compression null or "0" with plain text present; for example
	            // Compression null and DataUncompressed "<a/>" returns "<a/>" untouched.
	            return DataUncompressed;
	        }

	        set
	        {
	            // Every write goes to the compressed column and clears the plain column, so after
	            // a set the getter always takes the DeCompress path with the tag stored alongside
	            // the bytes.
	            DataCompressed = compressManager.Compress(value);
	            Compression = compressManager.CompressionAlgorithm;
                DataUncompressed = null;
	        }
	    }

	    /// <summary>
	    /// Id must already be set, because both the delete filter and each new link row use it; the
	    /// links are rebuilt in full, one DocumentLinkEntity for every value of every link, with
	    /// nothing saved until the context is submitted.
	    /// </summary>
	    public void SetTypeObjectData<T>(FmDataContext db, T obj) 
            where T : XTypedElement
	    {
            SetXmlData(obj.Untyped);

	        var links = ObjectFactory.GetInstance<ILinkBuilder>().GetObjectLinks(obj);

	        db.DocumentLinkEntities.DeleteAllOnSubmit(
	            db.DocumentLinkEntities.Where(x => x.DocumentId == Id));

	        foreach (var link in links)
	        {
	            foreach (var value in link.Values)
	            {
	                var dle = new DocumentLinkEntity
	                {
	                    Name = link.Name,
	                    Value = value,
	                    DocumentId = Id
	                };

	                db.DocumentLinkEntities.InsertOnSubmit(dle);
	            }
	        }
	    }

	    public T GetTypedObjectData<T>() 
            where T : XTypedElement
        {
            return GetXmlData().TypeCastXElementToT<T>();
        }

	    private void SetXmlData(XElement xml)
	    {
	        // Stored without indentation and with repeated namespace declarations dropped, which
	        // keeps the text smaller before compression.
	        Data = xml.ToString(SaveOptions.DisableFormatting | SaveOptions.OmitDuplicateNamespaces);
	    }

	    private XElement GetXmlData()
	    {
            return XElement.Parse(Data);
        }

		partial void OnCreated();
		partial void OnIdChanging(System.Guid value);
		partial void OnIdChanged();
		partial void OnTypeChanging(string value);
		partial void OnTypeChanged();
		partial void OnCompressionChanging(string value);
		partial void OnCompressionChanged();
		partial void OnDataCompressedChanging(byte[] value);
		partial void OnDataCompressedChanged();
		partial void OnDataUncompressedChanging(string value);
		partial void OnDataUncompressedChanged();
	}
}
#pragma warning restore 1591
