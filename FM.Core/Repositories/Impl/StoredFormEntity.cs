/*
 * Maps dbo.StoredForms for LINQ to SQL as a table with a single integer column, Value, which is
 * also the primary key. Each value appears at most once, and a row carries no data beyond its
 * presence. The Value setter raises PropertyChanging and PropertyChanged only when the number
 * actually changes, letting a DataContext track the edit.
 */
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [Table(Name = "dbo.StoredForms")]
    public class StoredFormEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private fields

        /// <summary>Backing field for Value</summary>
        private int _Value;

        #endregion

        public StoredFormEntity()
        {
        }

        #region Column mappings

        /// <summary>Column mapping for Value</summary>
        [Column(Storage = "_Value", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int Value
        {
            get => _Value;
            set
            {
                if (_Value != value)
                {
                    SendPropertyChanging();
                    _Value = value;
                    SendPropertyChanged("Value");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanging, INotifyPropertyChanged Members

        /// <summary>
        /// Shared so PropertyChanging needs no allocation per change; it names no property, which
        /// is enough for a tracker that only needs to know the object is changing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(string.Empty);

        /// <summary>Occurs when a property value is about to change</summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>Occurs when a property value has changed</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging ()
        {
            // The local copy keeps a listener removed after the null check from causing a
            // NullReferenceException.
            var h = PropertyChanging;
            if (h != null)
            {
                h(this, emptyChangingEventArgs);
            }
        }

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
