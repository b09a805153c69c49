/*
 * Maps one row of the Kortdoses table to a LINQ to SQL entity with a key, three text columns and a
 * flag, and declares no associations. Each setter writes only when the value differs, raising
 * PropertyChanging before the write and PropertyChanged after it so a DataContext can record the
 * original values.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.Kortdoses. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.Kortdoses")]
    public partial class KortdoseEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every PropertyChanging notification: it carries no property name, so one
        /// instance serves all properties.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private string _Value;
        private string _ShortDose;
        private string _Description;
        private bool _IsFromFest;

        /// <summary>
        /// Nothing to initialise, because the entity declares no associations and so needs no
        /// EntitySet or EntityRef callbacks.
        /// </summary>
        public KortdoseEntity()
        {

        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No IsDbGenerated flag, so the Guid held here is the key written on insert; for a new
        /// instance that is Guid.Empty.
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

        [Column(Storage = "_Value", DbType = "NVarChar(MAX)")]
        public string Value
        {
            get { return this._Value; }
            set
            {
                // String != compares contents, so replacing null with an empty string still counts
                // as a change and raises both events.
                if (this._Value != value)
                {
                    this.SendPropertyChanging();
                    this._Value = value;
                    this.SendPropertyChanged("Value");
                }
            }
        }

        [Column(Storage = "_ShortDose", DbType = "NVarChar(MAX)")]
        public string ShortDose
        {
            get { return this._ShortDose; }
            set
            {
                if (this._ShortDose != value)
                {
                    this.SendPropertyChanging();
                    this._ShortDose = value;
                    this.SendPropertyChanged("ShortDose");
                }
            }
        }

        [Column(Storage = "_Description", DbType = "NVarChar(MAX)")]
        public string Description
        {
            get { return this._Description; }
            set
            {
                if (this._Description != value)
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL with a non-nullable type: a new instance holds false, and that is what gets
        /// stored unless the flag is set.
        /// </summary>
        [Column(Storage = "_IsFromFest", DbType = "Bit NOT NULL")]
        public bool IsFromFest
        {
            get { return this._IsFromFest; }
            set
            {
                if (this._IsFromFest != value)
                {
                    this.SendPropertyChanging();
                    this._IsFromFest = value;
                    this.SendPropertyChanged("IsFromFest");
                }
            }
        }


        /// <summary>
        /// Raised before each field write so change tracking sees the old value; it does nothing
        /// when no listener has subscribed.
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
