/*
 * Maps each row of dbo.Hyperlinks to an object with a string key, a name, a URL, an order number
 * and an organization hierarchy Guid. Every setter follows one pattern: it compares with the
 * stored value, and only on a change raises PropertyChanging, writes the field, then raises
 * PropertyChanged. This is how the DataContext's change tracker learns which rows and columns to
 * update.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.Hyperlinks. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.Hyperlinks")]
    public partial class HyperlinkEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance serves every PropertyChanging event, because the changing notification
        /// carries no property name and need not be allocated per call.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private string _Id;
        private string _Name;
        private string _Url;
        private int _Order;
        private Guid _OrganizationHierarchyId;

        public HyperlinkEntity()
        {

        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Storage names the backing field, so LINQ to SQL writes _Id directly when loading rows
        /// and no events fire then. As the primary key, Id identifies the row in the context's
        /// identity cache and in UPDATE and DELETE statements.
        /// </summary>
        [Column(Storage = "_Id", DbType = "NVarChar(MAX)", IsPrimaryKey = true, CanBeNull = false)]
        public string Id
        {
            get { return this._Id; }
            set
            {
                // Setting the same value raises no event, so the row is not marked changed. String
                // != is ordinal, so a change of letter case does count.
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

        [Column(Storage = "_OrganizationHierarchyId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid OrganizationHierarchyId
        {
            get { return this._OrganizationHierarchyId; }
            set
            {
                if (this._OrganizationHierarchyId != value)
                {
                    this.SendPropertyChanging();
                    this._OrganizationHierarchyId = value;
                    this.SendPropertyChanged("OrganizationHierarchyId");
                }
            }
        }


        /// <summary>
        /// Raised before the field is written, so a listener can still see the old value.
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
