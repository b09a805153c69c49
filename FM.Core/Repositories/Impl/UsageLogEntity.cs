/*
 * Maps one usage log row: an Id, a timestamp, the acting user, an optional patient and
 * institution, and a one-character operation code, with no associations to other entities. Every
 * setter follows the same order: compare, notify changing, store, notify changed. A LINQ to SQL
 * change tracker therefore sees a change only when the stored value really differs.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.UsageLog. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.UsageLog")]
    public partial class UsageLogEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private DateTime _DateTime;
        private Guid _UserId;
        /// <summary>
        /// Nullable to match columns without NOT NULL; a row may name neither a patient nor an
        /// institution.
        /// </summary>
        private Guid? _PatientId;
        private Guid? _InstitutionId;
        /// <summary>
        /// Holds the null character until assigned, because that is the default of char, while the
        /// column takes exactly one character.
        /// </summary>
        private char _Operation;

        public UsageLogEntity()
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
                // Guid.Empty on a new instance; nothing in this class generates a key.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage = "_DateTime", DbType = "DateTime NOT NULL")]
        public DateTime DateTime
        {
            get { return this._DateTime; }
            set
            {
                // DateTime equality compares ticks only, so assigning the same instant with a
                // different Kind counts as no change and raises no events.
                if (this._DateTime != value)
                {
                    this.SendPropertyChanging();
                    this._DateTime = value;
                    this.SendPropertyChanged("DateTime");
                }
            }
        }

        [Column(Storage = "_UserId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid UserId
        {
            get { return this._UserId; }
            set
            {
                if (this._UserId != value)
                {
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        [Column(Storage = "_PatientId", DbType = "UniqueIdentifier")]
        public Guid? PatientId
        {
            get { return this._PatientId; }
            set
            {
                // Lifted comparison of Guid?: null against null is equal and skipped, while null
                // against any Guid, or the reverse, counts as a change.
                if (this._PatientId != value)
                {
                    this.SendPropertyChanging();
                    this._PatientId = value;
                    this.SendPropertyChanged("PatientId");
                }
            }
        }

        [Column(Storage = "_InstitutionId", DbType = "UniqueIdentifier")]
        public Guid? InstitutionId
        {
            get { return this._InstitutionId; }
            set
            {
                if (this._InstitutionId != value)
                {
                    this.SendPropertyChanging();
                    this._InstitutionId = value;
                    this.SendPropertyChanged("InstitutionId");
                }
            }
        }

        [Column(Storage = "_Operation", DbType = "Char(1) NOT NULL")]
        public char Operation
        {
            get { return this._Operation; }
            set
            {
                if (this._Operation != value)
                {
                    this.SendPropertyChanging();
                    this._Operation = value;
                    this.SendPropertyChanged("Operation");
                }
            }
        }


        /// <summary>
        /// Protected and virtual, so a derived class can change how notices go out. It passes the
        /// shared empty-name arguments rather than a property name.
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
