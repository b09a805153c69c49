/*
 * Maps dbo.SystemConfigurationAKItems for LINQ to SQL. Each row pairs a string Id, the primary key
 * of up to 50 characters, with an integer Type. Both setters raise PropertyChanging before and
 * PropertyChanged after a real change so a DataContext can track edits; assigning an equal value
 * raises nothing.
 */
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [Table(Name = "dbo.SystemConfigurationAKItems")]
    public class SystemConfigurationAKItemEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private fields

        /// <summary>Backing field for Id</summary>
        private string _Id;

        /// <summary>Backing field for Type</summary>
        private int _Type;

        #endregion

        public SystemConfigurationAKItemEntity()
        {
        }

        #region Column mappings

        /// <summary>Column mapping for Id</summary>
        [Column(Storage = "_Id", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string Id
        {
            get => _Id;
            set
            {
                // The string != operator compares contents, so assigning an equal string held in a
                // different instance raises no events.
                if (_Id != value)
                {
                    SendPropertyChanging();
                    _Id = value;
                    SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>Column mapping for Type</summary>
        [Column(Storage = "_Type", DbType = "Int NOT NULL")]
        public int Type
        {
            get => _Type;
            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanging, INotifyPropertyChanged Members

        private static readonly PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(string.Empty);

        /// <summary>Occurs when a property value is about to change</summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>Occurs when a property value has changed</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging ()
        {
            // Copying to a local keeps a listener removed after the null check from causing a
            // NullReferenceException.
            var h = PropertyChanging;
            if (h != null)
            {
                h(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates new arguments on each call because each names the changed property; the field
        /// already holds the new value when listeners run.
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
