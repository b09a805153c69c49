/*
 * Maps the same patient history view as PatientUnstructuredHistoryEntity, but as a plain class
 * with no change notification, no column marked as primary key, and no HtmlText helper. Callers
 * receive the raw Compression, compressed bytes and plain text columns and must choose between
 * them themselves. The compressed column is exposed as System.Data.Linq.Binary rather than as a
 * byte array.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
	[Table(Name="dbo.PatientUnstructuredHistoryView")]
	public class PatientUnstructuredHistoryView
	{
	    /// <summary>
	    /// No column here is marked IsPrimaryKey, so LINQ to SQL can read rows through this class
	    /// but cannot insert, update or delete them.
	    /// </summary>
	    [Column(Storage="_Id", DbType="UniqueIdentifier NOT NULL")]
	    public System.Guid Id
	    {
	        get { return this._Id; }
	        set
	        {
	            if ((this._Id != value))
	            {
	                this._Id = value;
	            }
	        }
	    }
	    
	    [Column(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
	    public System.Guid PatientId
	    {
	        get { return this._PatientId; }
	        set
	        {
	            if ((this._PatientId != value))
	            {
	                this._PatientId = value;
	            }
	        }
	    }
	    
	    [Column(Storage="_Compression", DbType="NVarChar(1)")]
	    public string Compression
	    {
	        get { return this._Compression; }
	        set
	        {
	            if ((this._Compression != value))
	            {
	                this._Compression = value;
	            }
	        }
	    }
	    
	    /// <summary>
	    /// Binary overloads != to compare contents, so unlike the byte array in the entity class,
	    /// the same bytes wrapped in a new instance count as equal.
	    /// </summary>
	    [Column(Storage="_HtmlTextCompressed", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
	    public System.Data.Linq.Binary HtmlTextCompressed
	    {
	        get { return this._HtmlTextCompressed; }
	        set
	        {
	            if ((this._HtmlTextCompressed != value))
	            {
	                this._HtmlTextCompressed = value;
	            }
	        }
	    }
	    
	    [Column(Storage="_HtmlTextUncompressed", DbType="NVarChar(MAX)")]
	    public string HtmlTextUncompressed
	    {
	        get { return this._HtmlTextUncompressed; }
	        set
	        {
	            if ((this._HtmlTextUncompressed != value))
	            {
	                this._HtmlTextUncompressed = value;
	            }
	        }
	    }
	private Guid _Id;
	
	private Guid _PatientId;
	
	private string _Compression;
	
	private Binary _HtmlTextCompressed;
	
	private string _HtmlTextUncompressed;
	}
	
}
