/*
 * Maps one row of the LocalSystemsInfo table to a LINQ to SQL entity holding a key, three text
 * columns, a required creation time and an optional last-update time. Each setter writes only when
 * the value differs, raising PropertyChanging before the write and PropertyChanged after it so a
 * DataContext can capture the original values.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.LocalSystemsInfo. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.LocalSystemsInfo")]
    public partial class LocalSystemsInfoEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared, nameless PropertyChanging argument serves every property and instance, so no
        /// allocation is made per change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private string _Code;
        private string _Name;
        private string _Version;
        private DateTime _CreateTime;
        private DateTime? _LastUpdated;

        /// <summary>
        /// No associations are declared, so there are no EntitySet or EntityRef members to set up.
        /// </summary>
        public LocalSystemsInfoEntity()
        {

        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The mapping has no IsDbGenerated flag, so this Guid is sent as the key on insert; for a
        /// new instance it is Guid.Empty unless assigned.
        /// </summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get { return this._Id; }
            set
            {
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage = "_Code", DbType = "NVarChar(MAX)")]
        public string Code
        {
            get { return this._Code; }
            set
            {
                // String != compares contents, so null and an empty string differ and switching
                // between them raises both events.
                if (this._Code != value)
                {
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(MAX)")]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [Column(Storage = "_Version", DbType = "NVarChar(MAX)")]
        public string Version
        {
            get { return this._Version; }
            set
            {
                if (this._Version != value)
                {
                    this.SendPropertyChanging();
                    this._Version = value;
                    this.SendPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// A new instance holds DateTime.MinValue, which is earlier than the SQL Server DateTime
        /// type can store, so an insert fails unless CreateTime is set first.
        /// </summary>
        [Column(Storage = "_CreateTime", DbType = "DateTime NOT NULL")]
        public DateTime CreateTime
        {
            get { return this._CreateTime; }
            set
            {
                // DateTime != compares ticks only, so assigning the same instant with a different
                // Kind raises no events and keeps the stored Kind.
                if (this._CreateTime != value)
                {
                    this.SendPropertyChanging();
                    this._CreateTime = value;
                    this.SendPropertyChanged("CreateTime");
                }
            }
        }

        /// <summary>
        /// Nullable: null is stored as NULL, and a change from null to any time, or back, raises
        /// both events.
        /// </summary>
        [Column(Storage = "_LastUpdated", DbType = "DateTime")]
        public DateTime? LastUpdated
        {
            get { return this._LastUpdated; }
            set
            {
                if (this._LastUpdated != value)
                {
                    this.SendPropertyChanging();
                    this._LastUpdated = value;
                    this.SendPropertyChanged("LastUpdated");
                }
            }
        }


        /// <summary>
        /// Raised before the field changes so change tracking can take the old value; it does
        /// nothing when nobody has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
