/*
 * Maps one row of dbo.FestUpdateLog for LINQ to SQL: a start time, a user Guid, an optional
 * FestUpdateTime, progress text, two mode flags and an optional outcome. Each setter skips values
 * equal to the current one. Otherwise it raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property name. This order lets a tracking DataContext capture the row's
 * original values before they change.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.FestUpdateLog. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.FestUpdateLog")]
    public partial class FestUpdateLogEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every notification from every instance reuses this one object, because PropertyChanging
        /// here never names the property; sharing it avoids an allocation per set.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private DateTime _StartTime;
        private Guid _UserId;
        /// <summary>
        /// FestUpdateTime and WasUpdateSuccessful are the only nullable value columns here. On a
        /// new object StartTime holds DateTime.MinValue and both mode flags hold false until set.
        /// </summary>
        private DateTime? _FestUpdateTime;
        private string _ProgressText;
        private bool _IsIncrementalUpdate;
        private bool _IsAutomaticUpdate;
        /// <summary>
        /// A three-valued flag: null, true and false are all distinct, so the column can record
        /// that no outcome has been set separately from a false one.
        /// </summary>
        private bool? _WasUpdateSuccessful;

        public FestUpdateLogEntity()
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
        /// DateTime equality compares ticks only, so reassigning the same instant with another
        /// DateTimeKind raises no events.
        /// </summary>
        [Column(Storage = "_StartTime", DbType = "DateTime NOT NULL")]
        public DateTime StartTime
        {
            get { return this._StartTime; }
            set
            {
                if (this._StartTime != value)
                {
                    this.SendPropertyChanging();
                    this._StartTime = value;
                    this.SendPropertyChanged("StartTime");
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

        /// <summary>
        /// Lifted comparison: setting null over null fires nothing, while a move between null and a
        /// time fires both events.
        /// </summary>
        [Column(Storage = "_FestUpdateTime", DbType = "DateTime")]
        public DateTime? FestUpdateTime
        {
            get { return this._FestUpdateTime; }
            set
            {
                if (this._FestUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._FestUpdateTime = value;
                    this.SendPropertyChanged("FestUpdateTime");
                }
            }
        }

        [Column(Storage = "_ProgressText", DbType = "NVarChar(MAX)")]
        public string ProgressText
        {
            get { return this._ProgressText; }
            set
            {
                if (this._ProgressText != value)
                {
                    this.SendPropertyChanging();
                    this._ProgressText = value;
                    this.SendPropertyChanged("ProgressText");
                }
            }
        }

        [Column(Storage = "_IsIncrementalUpdate", DbType = "Bit NOT NULL")]
        public bool IsIncrementalUpdate
        {
            get { return this._IsIncrementalUpdate; }
            set
            {
                if (this._IsIncrementalUpdate != value)
                {
                    this.SendPropertyChanging();
                    this._IsIncrementalUpdate = value;
                    this.SendPropertyChanged("IsIncrementalUpdate");
                }
            }
        }

        [Column(Storage = "_IsAutomaticUpdate", DbType = "Bit NOT NULL")]
        public bool IsAutomaticUpdate
        {
            get { return this._IsAutomaticUpdate; }
            set
            {
                if (this._IsAutomaticUpdate != value)
                {
                    this.SendPropertyChanging();
                    this._IsAutomaticUpdate = value;
                    this.SendPropertyChanged("IsAutomaticUpdate");
                }
            }
        }

        [Column(Storage = "_WasUpdateSuccessful", DbType = "Bit")]
        public bool? WasUpdateSuccessful
        {
            get { return this._WasUpdateSuccessful; }
            set
            {
                // Worked example: with the field null, setting false makes null != false true, so
                // both events fire; setting false again compares false != false and fires nothing.
                if (this._WasUpdateSuccessful != value)
                {
                    this.SendPropertyChanging();
                    this._WasUpdateSuccessful = value;
                    this.SendPropertyChanged("WasUpdateSuccessful");
                }
            }
        }


        /// <summary>
        /// Signals before the field is written, with no property name, so a listener learns only
        /// that this row is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Raised after the write with the property's name; listeners that filter by name depend on
        /// these strings matching the property names.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
