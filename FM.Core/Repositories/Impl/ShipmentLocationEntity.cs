/*
 * Holds one shipment location row for LINQ to SQL: an Id, name and address text, and a nullable
 * Deleted date and time. Each setter skips equal values and otherwise raises PropertyChanging,
 * writes the field and raises PropertyChanged with the property's name; the class declares no
 * associations.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.ShipmentLocations. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.ShipmentLocations")]
    public partial class ShipmentLocationEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared args with an empty name, reused for every PropertyChanging call so a set
        /// allocates nothing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private string _Name;
        private string _Address;
        private string _PostCode;
        private string _City;
        private DateTime? _Deleted;

        /// <summary>
        /// Nothing to set up: there are no EntityRef or EntitySet fields.
        /// </summary>
        public ShipmentLocationEntity()
        {

        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The key is not marked as generated by the database, so the value in _Id is what gets
        /// inserted; a caller that leaves it at Guid.Empty inserts that value, and a second such
        /// row breaks the primary key.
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

        /// <summary>
        /// String != compares contents ordinally, so assigning an equal string built elsewhere
        /// raises no events; null and the empty string count as different.
        /// </summary>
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

        [Column(Storage = "_Address", DbType = "NVarChar(MAX)")]
        public string Address
        {
            get { return this._Address; }
            set
            {
                if (this._Address != value)
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        [Column(Storage = "_PostCode", DbType = "NVarChar(MAX)")]
        public string PostCode
        {
            get { return this._PostCode; }
            set
            {
                if (this._PostCode != value)
                {
                    this.SendPropertyChanging();
                    this._PostCode = value;
                    this.SendPropertyChanged("PostCode");
                }
            }
        }

        [Column(Storage = "_City", DbType = "NVarChar(MAX)")]
        public string City
        {
            get { return this._City; }
            set
            {
                if (this._City != value)
                {
                    this.SendPropertyChanging();
                    this._City = value;
                    this.SendPropertyChanged("City");
                }
            }
        }

        /// <summary>
        /// Compared as a nullable: null to null is no change, while null to a value or back again
        /// is.
        /// </summary>
        [Column(Storage = "_Deleted", DbType = "DateTime")]
        public DateTime? Deleted
        {
            get { return this._Deleted; }
            set
            {
                if (this._Deleted != value)
                {
                    this.SendPropertyChanging();
                    this._Deleted = value;
                    this.SendPropertyChanged("Deleted");
                }
            }
        }


        /// <summary>
        /// Fires before each write so the old values can still be read.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// New args per call, carrying the property's name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
