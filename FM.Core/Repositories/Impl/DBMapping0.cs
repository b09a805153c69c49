/*
 * Maps two database objects to LINQ to SQL entity classes that report their own changes.
 * KortdoseEncodingPeriodEntity holds one period row, identified by the pair of KortdoseValue and
 * PeriodNr. PatientUnstructuredHistoryEntity holds one history row and adds HtmlText, which reads
 * and writes either the compressed or the plain column through an ICompressManager. Every mapped
 * setter does nothing when the new value equals the stored one. Otherwise it raises
 * PropertyChanging before storing the value and PropertyChanged after, so a DataContext can track
 * which entities were modified.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using FM.Core.Framework.Compression;
using StructureMap;

namespace FM.Core.Repositories.Impl
{
	[Table(Name="dbo.KortdoseEncodingPeriods")]
	public class KortdoseEncodingPeriodEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
	    /// <summary>
	    /// KortdoseValue and PeriodNr together form the composite primary key, so neither alone has
	    /// to be unique.
	    /// </summary>
	    [Column(Storage="_KortdoseValue", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
	    public string KortdoseValue
	    {
	        get { return this._KortdoseValue; }
	        set
	        {
	            if ((this._KortdoseValue != value))
	            {
	                this.SendPropertyChanging();
	                this._KortdoseValue = value;
	                this.SendPropertyChanged("KortdoseValue");
	            }
	        }
	    }
	    
	    /// <summary>
	    /// TinyInt holds 0 to 255, which matches the range of byte.
	    /// </summary>
	    [Column(Storage="_PeriodNr", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
	    public byte PeriodNr
	    {
	        get { return this._PeriodNr; }
	        set
	        {
	            if ((this._PeriodNr != value))
	            {
	                this.SendPropertyChanging();
	                this._PeriodNr = value;
	                this.SendPropertyChanged("PeriodNr");
	            }
	        }
	    }
	    
	    [Column(Storage="_LimitedPeriod", DbType="Bit NOT NULL")]
	    public bool LimitedPeriod
	    {
	        get { return this._LimitedPeriod; }
	        set
	        {
	            if ((this._LimitedPeriod != value))
	            {
	                this.SendPropertyChanging();
	                this._LimitedPeriod = value;
	                this.SendPropertyChanged("LimitedPeriod");
	            }
	        }
	    }
	    
	    /// <summary>
	    /// The column keeps two decimal places and at most seven digits, so values go up to
	    /// 99999.99.
	    /// </summary>
	    [Column(Storage="_Amount", DbType="Decimal(7,2) NOT NULL")]
	    public double Amount
	    {
	        get { return this._Amount; }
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
	    
	    [Column(Storage="_Days", DbType="Int NOT NULL")]
	    public int Days
	    {
	        get { return this._Days; }
	        set
	        {
	            if ((this._Days != value))
	            {
	                this.SendPropertyChanging();
	                this._Days = value;
	                this.SendPropertyChanged("Days");
	            }
	        }
	    }
	    
	    [Column(Storage="_DoseringXml", DbType="NVarChar(MAX)")]
	    public string DoseringXml
	    {
	        get { return this._DoseringXml; }
	        set
	        {
	            if ((this._DoseringXml != value))
	            {
	                this.SendPropertyChanging();
	                this._DoseringXml = value;
	                this.SendPropertyChanged("DoseringXml");
	            }
	        }
	    }
		#region Change-Notification Events
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Every property shares one static args instance with an empty name, so PropertyChanging
		/// listeners learn that something on this entity will change but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		#region Notify Property Changed
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Unlike PropertyChanging, this passes the property name, for example "Days" after the
		/// Days setter stores a new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	private string _KortdoseValue;
	
	private byte _PeriodNr;
	
	private bool _LimitedPeriod;
	
	private double _Amount;
	
	private int _Days;
	
	private string _DoseringXml;
	/// <summary>
	/// This is created once per type and reused, which avoids allocating args on every setter call.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	    public KortdoseEncodingPeriodEntity()
	    {
	    }
	}

	[Table(Name="dbo.PatientUnstructuredHistoryView")]
	public class PatientUnstructuredHistoryEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
	    [Column(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
	    public System.Guid Id
	    {
	        get { return this._Id; }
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
	    
	    [Column(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
	    public System.Guid PatientId
	    {
	        get { return this._PatientId; }
	        set
	        {
	            if ((this._PatientId != value))
	            {
	                this.SendPropertyChanging();
	                this._PatientId = value;
	                this.SendPropertyChanged("PatientId");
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
	                this.SendPropertyChanging();
	                this._Compression = value;
	                this.SendPropertyChanged("Compression");
	            }
	        }
	    }
	    
	    /// <summary>
	    /// UpdateCheck.Never leaves this large binary column out of the optimistic concurrency
	    /// check on update.
	    /// </summary>
	    [Column(Storage="_HtmlTextCompressed", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
	    public byte[] HtmlTextCompressed
	    {
	        get { return this._HtmlTextCompressed; }
	        set
	        {
	            // For a byte array, != compares references, so assigning a new array with the same
	            // bytes still raises both events.
	            if ((this._HtmlTextCompressed != value))
	            {
	                this.SendPropertyChanging();
	                this._HtmlTextCompressed = value;
	                this.SendPropertyChanged("HtmlTextCompressed");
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
	                this.SendPropertyChanging();
	                this._HtmlTextUncompressed = value;
	                this.SendPropertyChanged("HtmlTextUncompressed");
	            }
	        }
	    }
		#region Change-Notification Events
		public event PropertyChangingEventHandler PropertyChanging;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		#region Notify Property Changed
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	    /// <summary>
	    /// This is resolved from the StructureMap container each time an instance is constructed,
	    /// which includes rows materialized by LINQ to SQL, so the container must be configured
	    /// first.
	    /// </summary>
	    private readonly ICompressManager compressManager = ObjectFactory.GetInstance<ICompressManager>();
	private Guid _Id;
	
	private Guid _PatientId;
	
	private string _Compression;
	
	private byte[] _HtmlTextCompressed;
	
	private string _HtmlTextUncompressed;
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	    public string HtmlText
	    {
	        get
	        {
	            // Decompression is used when Compression is set to something other than "0", or
	            // when there is no plain text. For example, Compression null with
	            // HtmlTextUncompressed "abc" returns "abc", while Compression "0" with
	            // HtmlTextUncompressed null still calls DeCompress with "0".
	            return (Compression != null && Compression != "0") || HtmlTextUncompressed == null ? compressManager.DeCompress(HtmlTextCompressed, Compression) : HtmlTextUncompressed;
	        }
            set
	        {
	            // Each of the three assignments goes through its own setter, so each raises its
	            // own pair of change events.
	            HtmlTextCompressed = compressManager.Compress(value);
	            // The algorithm used is stored with the data so the getter can pass it back to
	            // DeCompress.
	            Compression = compressManager.CompressionAlgorithm;
	            // Clearing the plain column makes later reads take the decompression branch even
	            // when Compression holds "0".
	            HtmlTextUncompressed = null;
	        }
    }

	    public PatientUnstructuredHistoryEntity()
	    {
	    }
	}
}
