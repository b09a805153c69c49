/*
 * Maps one telephone registration row to a change-tracked object with a key, a patient key and a
 * last-saved time, and no associations. Each setter compares the new value with the stored one.
 * Only when they differ does it raise PropertyChanging, store the field, then raise
 * PropertyChanged with the property's name, in the order a LINQ to SQL DataContext needs to keep
 * the original values.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.TelephoneRegistrations. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.TelephoneRegistrations")]
    public partial class TelephoneRegistrationEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared, read-only instance with an empty property name is reused for every
        /// PropertyChanging event, so no allocation happens per change. The notice only tells
        /// listeners that some value is about to change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Guid.Empty until set: the column is not marked as database-generated, so a new row gets
        /// whatever Id the caller assigns.
        /// </summary>
        private Guid _Id;
        private Guid _PatientId;
        private DateTime _LastSaved;

        public TelephoneRegistrationEntity()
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
                // A no-op assignment, such as setting the same Guid twice, raises no events, so
                // the entity is not reported as changed.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage = "_PatientId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid PatientId
        {
            get { return this._PatientId; }
            set
            {
                if (this._PatientId != value)
                {
                    this.SendPropertyChanging();
                    this._PatientId = value;
                    this.SendPropertyChanged("PatientId");
                }
            }
        }

        [Column(Storage = "_LastSaved", DbType = "DateTime NOT NULL")]
        public DateTime LastSaved
        {
            get { return this._LastSaved; }
            set
            {
                if (this._LastSaved != value)
                {
                    this.SendPropertyChanging();
                    this._LastSaved = value;
                    this.SendPropertyChanged("LastSaved");
                }
            }
        }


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
