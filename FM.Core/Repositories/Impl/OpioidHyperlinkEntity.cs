/*
 * Holds one row of dbo.OpioidHyperlinks as a LINQ to SQL entity with four mapped columns and
 * change notification. Each setter compares the new value with the stored one. Only when they
 * differ does it raise PropertyChanging, write the backing field and then raise PropertyChanged. A
 * DataContext that subscribes uses this to mark the row for update. The class has no associations,
 * so a change touches only its own column.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.OpioidHyperlinks. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.OpioidHyperlinks")]
    public partial class OpioidHyperlinkEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance shared by every object of this class and reused for each PropertyChanging
        /// raise, so notifying before a write allocates nothing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private string _Name;
        private string _Url;
        private int _Order;

        public OpioidHyperlinkEntity()
        {

        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Primary key. LINQ to SQL rejects a change to the identity member of an attached entity,
        /// so set Id before the entity is inserted or attached.
        /// </summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get { return this._Id; }
            set
            {
                // Assigning the value already held raises neither event, so the row is not seen as
                // changed.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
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

        [Column(Storage = "_Url", DbType = "NVarChar(MAX)")]
        public string Url
        {
            get { return this._Url; }
            set
            {
                if (this._Url != value)
                {
                    this.SendPropertyChanging();
                    this._Url = value;
                    this.SendPropertyChanged("Url");
                }
            }
        }

        /// <summary>
        /// Non-nullable int, so a new link that never sets Order is saved with 0.
        /// </summary>
        [Column(Storage = "_Order", DbType = "Int NOT NULL")]
        public int Order
        {
            get { return this._Order; }
            set
            {
                if (this._Order != value)
                {
                    this.SendPropertyChanging();
                    this._Order = value;
                    this.SendPropertyChanged("Order");
                }
            }
        }


        /// <summary>
        /// The null-conditional invoke makes this a no-op when nothing has subscribed, as for an
        /// entity not yet attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// A new args object is built on each call because the property name differs per setter.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
