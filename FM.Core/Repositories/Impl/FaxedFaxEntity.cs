/*
 * Maps one row of dbo.FaxedFaxes for LINQ to SQL: a Guid key, a PatientId Guid and an optional
 * time. Setters compare the incoming value with the current one, and only when they differ do they
 * raise PropertyChanging, write the field and raise PropertyChanged.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.FaxedFaxes. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.FaxedFaxes")]
    public partial class FaxedFaxEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every notification from every instance reuses this one object, because PropertyChanging
        /// here never names the property.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _PatientId;
        /// <summary>
        /// Nullable to match the DateTime column declared without NOT NULL; null stays distinct
        /// from every real time, including DateTime.MinValue.
        /// </summary>
        private DateTime? _TransmitStatusTimeReceived;

        public FaxedFaxEntity()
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

        [Column(Storage = "_TransmitStatusTimeReceived", DbType = "DateTime")]
        public DateTime? TransmitStatusTimeReceived
        {
            get { return this._TransmitStatusTimeReceived; }
            set
            {
                // The comparison is lifted: null to null gives false and fires nothing, while null
                // to a time, or a time to null, gives true and fires both events.
                if (this._TransmitStatusTimeReceived != value)
                {
                    this.SendPropertyChanging();
                    this._TransmitStatusTimeReceived = value;
                    this.SendPropertyChanged("TransmitStatusTimeReceived");
                }
            }
        }


        /// <summary>
        /// Signals before the field is written, so a tracker can capture the old value first.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Carries the property name, so listeners can tell which of the three columns changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
