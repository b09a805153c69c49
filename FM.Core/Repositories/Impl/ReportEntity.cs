/*
 * Holds one report row for LINQ to SQL and reports each edit to listeners. Every scalar setter
 * compares the new value with its field, raises PropertyChanging, writes the field and then raises
 * PropertyChanged with the property's name, so an unchanged value produces no events.
 * PredefinedReportId and the PredefinedReportEntity reference share one rule: once the reference
 * has been loaded or assigned, the key changes only through the reference, whose setter also keeps
 * the parent's ReportEntities collection in step.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.Reports. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.Reports")]
    public partial class ReportEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance with an empty property name serves every PropertyChanging call, so a set
        /// allocates no event args; listeners learn that the entity is about to change, not which
        /// member.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        private Guid _UserId;
        private Guid? _PredefinedReportId;
        private Guid? _PatientId;
        private Guid? _InstitutionId;
        private Guid? _DocumentId;
        private string _Title;
        private string _Query;
        private string _ReportRowInfo;
        private short _Status;
        private string _ErrorMessage;
        private DateTime _CreatedDate;
        private DateTime? _EndDate;
        private bool _Saved;
        /// <summary>
        /// Holds the referenced predefined report; its HasLoadedOrAssignedValue decides whether
        /// PredefinedReportId may still be written directly.
        /// </summary>
        private EntityRef<PredefinedReportEntity> _PredefinedReportEntity;

        public ReportEntity()
        {
            // A default EntityRef has neither an entity nor a loaded or assigned value, so until
            // the context loads it or the association setter runs, PredefinedReportId can be set
            // freely.
            this._PredefinedReportEntity = default(EntityRef<PredefinedReportEntity>);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Because Storage names the field, LINQ to SQL fills _Id directly when it reads a row, so
        /// loading raises no change events; the setter's events matter only for edits.
        /// </summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get { return this._Id; }
            set
            {
                // Skips equal values, so re-assigning the current value raises neither event.
                if (this._Id != value)
                {
                    // Raised before the write so a listener such as the context's change tracker
                    // can still read the old values.
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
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

        [Column(Storage = "_PredefinedReportId", DbType = "UniqueIdentifier")]
        public Guid? PredefinedReportId
        {
            get { return this._PredefinedReportId; }
            set
            {
                if (this._PredefinedReportId != value)
                {
                    // Once the context has loaded the reference or a value has been assigned to
                    // it, the key belongs to the reference and writing a different key throws. For
                    // example, a report that was given a parent through PredefinedReportEntity
                    // cannot then have PredefinedReportId set to another Guid; change the parent
                    // through the reference instead.
                    if (this._PredefinedReportEntity.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._PredefinedReportId = value;
                    this.SendPropertyChanged("PredefinedReportId");
                }
            }
        }

        [Column(Storage = "_PatientId", DbType = "UniqueIdentifier")]
        public Guid? PatientId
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

        [Column(Storage = "_DocumentId", DbType = "UniqueIdentifier")]
        public Guid? DocumentId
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

        [Column(Storage = "_Title", DbType = "NVarChar(MAX)")]
        public string Title
        {
            get { return this._Title; }
            set
            {
                if (this._Title != value)
                {
                    this.SendPropertyChanging();
                    this._Title = value;
                    this.SendPropertyChanged("Title");
                }
            }
        }

        [Column(Storage = "_Query", DbType = "NVarChar(MAX)")]
        public string Query
        {
            get { return this._Query; }
            set
            {
                if (this._Query != value)
                {
                    this.SendPropertyChanging();
                    this._Query = value;
                    this.SendPropertyChanged("Query");
                }
            }
        }

        [Column(Storage = "_ReportRowInfo", DbType = "NVarChar(MAX)")]
        public string ReportRowInfo
        {
            get { return this._ReportRowInfo; }
            set
            {
                if (this._ReportRowInfo != value)
                {
                    this.SendPropertyChanging();
                    this._ReportRowInfo = value;
                    this.SendPropertyChanged("ReportRowInfo");
                }
            }
        }

        [Column(Storage = "_Status", DbType = "SmallInt NOT NULL")]
        public short Status
        {
            get { return this._Status; }
            set
            {
                if (this._Status != value)
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        [Column(Storage = "_ErrorMessage", DbType = "NVarChar(MAX)")]
        public string ErrorMessage
        {
            get { return this._ErrorMessage; }
            set
            {
                if (this._ErrorMessage != value)
                {
                    this.SendPropertyChanging();
                    this._ErrorMessage = value;
                    this.SendPropertyChanged("ErrorMessage");
                }
            }
        }

        /// <summary>
        /// NOT NULL, and nothing here sets a default: a new report whose CreatedDate stays at
        /// default(DateTime) holds a value earlier than the SQL DateTime range, so its insert fails
        /// until a date is set.
        /// </summary>
        [Column(Storage = "_CreatedDate", DbType = "DateTime NOT NULL")]
        public DateTime CreatedDate
        {
            get { return this._CreatedDate; }
            set
            {
                if (this._CreatedDate != value)
                {
                    this.SendPropertyChanging();
                    this._CreatedDate = value;
                    this.SendPropertyChanged("CreatedDate");
                }
            }
        }

        /// <summary>
        /// Null maps to a NULL column; two nulls compare equal, so clearing an already-null EndDate
        /// raises nothing.
        /// </summary>
        [Column(Storage = "_EndDate", DbType = "DateTime")]
        public DateTime? EndDate
        {
            get { return this._EndDate; }
            set
            {
                if (this._EndDate != value)
                {
                    this.SendPropertyChanging();
                    this._EndDate = value;
                    this.SendPropertyChanged("EndDate");
                }
            }
        }

        [Column(Storage = "_Saved", DbType = "Bit NOT NULL")]
        public bool Saved
        {
            get { return this._Saved; }
            set
            {
                if (this._Saved != value)
                {
                    this.SendPropertyChanging();
                    this._Saved = value;
                    this.SendPropertyChanged("Saved");
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as the key holder: PredefinedReportId on this row matches
        /// Id on the predefined report.
        /// </summary>
        [Association(Name = "PredefinedReportEntity_ReportEntity", Storage = "_PredefinedReportEntity", ThisKey = "PredefinedReportId", OtherKey = "Id", IsForeignKey = true)]
        public PredefinedReportEntity PredefinedReportEntity
        {
            get { return this._PredefinedReportEntity.Entity; }
            set
            {
                var previousValue = this._PredefinedReportEntity.Entity;
                // The second test lets the assignment run even for an equal value when the
                // reference was never loaded or assigned; assigning null to a fresh report
                // therefore still marks the reference assigned and sets the key to null.
                if (previousValue != value || !this._PredefinedReportEntity.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before leaving the old parent's collection, so
                        // if that removal calls back into this setter with null, the previous
                        // value is already null and the reference assigned, and the check above
                        // ends the call.
                        this._PredefinedReportEntity.Entity = null;
                        previousValue.ReportEntities.Remove(this);
                    }

                    // Likewise the new value is stored before joining its collection, so a call
                    // back with the same parent changes nothing.
                    this._PredefinedReportEntity.Entity = value;
                    if (value != null)
                    {
                        value.ReportEntities.Add(this);
                        // The key field is written directly, not through PredefinedReportId, whose
                        // setter would now throw because the reference holds an assigned value;
                        // the key takes the parent's Id as it is at this moment.
                        this._PredefinedReportId = value.Id;
                    }
                    else
                    {
                        // No parent means a NULL foreign key.
                        this._PredefinedReportId = default(Guid?);
                    }
                    this.SendPropertyChanged("PredefinedReportEntity");
                }
            }
        }


        /// <summary>
        /// Protected and virtual so derived classes can extend the notification; with no
        /// subscribers the call does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            // Unlike the changing event, each call builds new args carrying the property name,
            // e.g. "Status".
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
