/*
 * Holds one configuration row for LINQ to SQL, keyed by a string Id with a string Value and three
 * further fields. Setters follow the same compare, notify, write, notify sequence as the other
 * entities here, and nothing in the class validates or converts Value.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.SystemConfiguration. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.SystemConfiguration")]
    public partial class SystemConfigurationEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared args with an empty name, reused for every PropertyChanging call.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private string _Id;
        private string _Value;
        private bool? _IsConfigurable;
        private int _InView;
        private int? _OrderInView;

        public SystemConfigurationEntity()
        {

        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The key is a string and the mapping declares it non-null, though the setter itself
        /// accepts null. Equality is ordinal and case-sensitive, so changing "A" to "a" counts as a
        /// change and raises both events.
        /// </summary>
        [Column(Storage = "_Id", DbType = "NVarChar(MAX)", IsPrimaryKey = true, CanBeNull = false)]
        public string Id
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
                if (this._Value != value)
                {
                    this.SendPropertyChanging();
                    this._Value = value;
                    this.SendPropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// Three states: true, false, or null for a NULL column; a change between null and false
        /// raises events.
        /// </summary>
        [Column(Storage = "_IsConfigurable", DbType = "Bit")]
        public bool? IsConfigurable
        {
            get { return this._IsConfigurable; }
            set
            {
                if (this._IsConfigurable != value)
                {
                    this.SendPropertyChanging();
                    this._IsConfigurable = value;
                    this.SendPropertyChanged("IsConfigurable");
                }
            }
        }

        /// <summary>
        /// NOT NULL, so a new row inserts 0 unless InView is set.
        /// </summary>
        [Column(Storage = "_InView", DbType = "Int NOT NULL")]
        public int InView
        {
            get { return this._InView; }
            set
            {
                if (this._InView != value)
                {
                    this.SendPropertyChanging();
                    this._InView = value;
                    this.SendPropertyChanged("InView");
                }
            }
        }

        /// <summary>
        /// Nullable, unlike InView; null maps to a NULL column.
        /// </summary>
        [Column(Storage = "_OrderInView", DbType = "Int")]
        public int? OrderInView
        {
            get { return this._OrderInView; }
            set
            {
                if (this._OrderInView != value)
                {
                    this.SendPropertyChanging();
                    this._OrderInView = value;
                    this.SendPropertyChanged("OrderInView");
                }
            }
        }


        /// <summary>
        /// Fires before the write so old values are still readable.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Builds new args with the changed property's name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
