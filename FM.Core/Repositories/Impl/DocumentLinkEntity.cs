/*
 * Maps one row of dbo.DocumentLinks for LINQ to SQL: a name/value pair with its own Guid Id, tied
 * to a document through DocumentId. Each setter leaves an equal value alone; otherwise it raises
 * PropertyChanging, stores the value, and raises PropertyChanged with the property name.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.DocumentLinks. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.DocumentLinks")]
    public partial class DocumentLinkEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every notification from every instance reuses this one object, because PropertyChanging
        /// here never names the property.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _DocumentId;
        private string _Name;
        private string _Value;

        public DocumentLinkEntity()
        {

        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
        /// This class declares no association on DocumentId, so it exposes the linked document only
        /// as the raw Guid, which is declared NOT NULL.
        /// </summary>
        [Column(Storage = "_DocumentId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid DocumentId
        {
            get { return this._DocumentId; }
            set
            {
                if (this._DocumentId != value)
                {
                    this.SendPropertyChanging();
                    this._DocumentId = value;
                    this.SendPropertyChanged("DocumentId");
                }
            }
        }

        /// <summary>
        /// Name and Value are nullable NVarChar(MAX). Setting null over null is no change, while
        /// going from null to an empty string is a change, because null != "" is true and both
        /// events fire.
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
        /// Signals before the field is written, so a tracker subscribed to PropertyChanging can
        /// copy the original values first.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Raised only after the field holds its new value, so a handler reading the property sees
        /// the updated value.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
