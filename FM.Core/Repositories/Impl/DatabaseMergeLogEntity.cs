/*
 * Maps one row of dbo.DatabaseMergeLog for LINQ to SQL: a Guid key, the MergeId the line belongs
 * to, a time, a one-character severity, the text, an optional file name and a database-generated
 * rowversion. Each column setter compares the new value with its backing field. Only when the
 * value differs does it raise PropertyChanging before the write and PropertyChanged after it, so a
 * DataContext tracking the object learns of edits as they happen. LINQ to SQL reads and writes the
 * private fields named by Storage, so materialising rows bypasses the setters and raises no
 * events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    /// <summary>
    /// Every column is marked UpdateCheck.Never, so on update or delete LINQ to SQL detects
    /// conflicts only through the Ordering version column and the key, not by comparing the other
    /// original values.
    /// </summary>
    [Table(Name = "dbo.DatabaseMergeLog")]
    public class DatabaseMergeLogEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private fields

        /// <summary>Backing field for Id</summary>
        private Guid _Id;

        /// <summary>Backing field for MergeId</summary>
        private Guid _MergeId;

        /// <summary>Backing field for Time</summary>
        private DateTime _Time;

        /// <summary>Backing field for Severity</summary>
        private char _Severity;

        /// <summary>Backing field for Text</summary>
        private string _Text;

        /// <summary>Backing field for MergelogFilename</summary>
        private string _MergelogFilename;

        /// <summary>Backing field for Ordering</summary>
        private Binary _Ordering;

        #endregion

        /// <summary>
        /// Leaves all fields at their defaults, so Id is Guid.Empty and Text is null. Id is not
        /// marked database-generated, so the caller must supply the key before insert, and Text
        /// must be set because its column is NOT NULL.
        /// </summary>
        public DatabaseMergeLogEntity()
        {
        }

        #region Column mappings

        /// <summary>Column mapping for Id</summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public Guid Id
        {
            get => _Id;
            set
            {
                if (_Id != value)
                {
                    SendPropertyChanging();
                    _Id = value;
                    SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>Column mapping for MergeId</summary>
        [Column(Storage = "_MergeId", DbType = "UniqueIdentifier NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public Guid MergeId
        {
            get => _MergeId;
            set
            {
                if (_MergeId != value)
                {
                    SendPropertyChanging();
                    _MergeId = value;
                    SendPropertyChanged("MergeId");
                }
            }
        }

        /// <summary>Column mapping for Time</summary>
        [Column(Storage = "_Time", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public DateTime Time
        {
            get => _Time;
            set
            {
                if (_Time != value)
                {
                    SendPropertyChanging();
                    _Time = value;
                    SendPropertyChanged("Time");
                }
            }
        }

        /// <summary>Column mapping for Severity</summary>
        [Column(Storage = "_Severity", DbType = "NChar(1) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public char Severity
        {
            get => _Severity;
            set
            {
                if (_Severity != value)
                {
                    SendPropertyChanging();
                    _Severity = value;
                    SendPropertyChanged("Severity");
                }
            }
        }

        /// <summary>Column mapping for Text</summary>
        [Column(Storage = "_Text", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string Text
        {
            get => _Text;
            set
            {
                if (_Text != value)
                {
                    SendPropertyChanging();
                    _Text = value;
                    SendPropertyChanged("Text");
                }
            }
        }

        /// <summary>Column mapping for MergelogFilename</summary>
        [Column(Storage = "_MergelogFilename", DbType = "NVarChar(50)", UpdateCheck = UpdateCheck.Never)]
        public string MergelogFilename
        {
            get => _MergelogFilename;
            set
            {
                if (_MergelogFilename != value)
                {
                    SendPropertyChanging();
                    _MergelogFilename = value;
                    SendPropertyChanged("MergelogFilename");
                }
            }
        }

        /// <summary>
        /// SQL Server fills this rowversion on every insert and update. IsDbGenerated keeps it out
        /// of INSERT statements, AutoSync.Always reads the new value back into _Ordering after each
        /// write, and IsVersion makes it the value compared for concurrent changes. Because
        /// rowversion grows with each write in the database, sorting by it orders log lines by when
        /// they were last written.
        /// </summary>
        [Column(Storage = "_Ordering", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false,
            IsVersion = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public Binary Ordering
        {
            get => _Ordering;
            set
            {
                if (_Ordering != value)
                {
                    SendPropertyChanging();
                    _Ordering = value;
                    SendPropertyChanged("Ordering");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanging, INotifyPropertyChanged Members

        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging call, so
        /// no allocation is made per change; listeners learn only that this object is about to
        /// change, not which property.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(string.Empty);

        /// <summary>Occurs when a property value is about to change</summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>Occurs when a property value has changed</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before the field is overwritten, so a change tracker listening here can capture
        /// the original values while they are still in place.
        /// </summary>
        protected virtual void SendPropertyChanging ()
        {
            // Copying the delegate to a local first means a listener removed between the null
            // check and the call cannot cause a NullReferenceException.
            var h = PropertyChanging;
            if (h != null)
            {
                h(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates new arguments on each call because they carry the property name; by the time
        /// listeners run, the backing field already holds the new value.
        /// </summary>
        protected virtual void SendPropertyChanged (string propertyName)
        {
            var h = PropertyChanged;
            if (h != null)
            {
                h(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
