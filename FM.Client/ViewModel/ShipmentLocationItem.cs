/*
 * Wraps a ShipmentLocation for binding. Each setter writes straight through to the wrapped object,
 * marks the item dirty and raises change notification, so edits reach the underlying instance
 * immediately.
 */
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
    public class ShipmentLocationItem : FM.Client.Framework.ViewModelBase<ShipmentLocationItem>
    {
        /// <summary>
        /// This wrapped instance holds the data itself; the wrapper keeps no copy of the values.
        /// </summary>
        readonly ShipmentLocation sl;
        /// <summary>
        /// Set on any property assignment, even when the value is unchanged, and nothing here
        /// clears it.
        /// </summary>
        bool isDirty;

        public ShipmentLocationItem(ShipmentLocation sl)
        {
            this.sl = sl;
        }

        public string Name
        {
            get { return sl.Name; }
            set 
            { 
                sl.Name = value;
                isDirty = true;
                RaisePropertyChanged(x => x.Name);
            }
        }

        public string Address
        {
            get { return sl.Address; }
            set
            {
                sl.Address = value;
                isDirty = true;
                RaisePropertyChanged(x => x.Address);
            }
        }

        public string City
        {
            get { return sl.City; }
            set
            {
                sl.City = value;
                isDirty = true;
                RaisePropertyChanged(x => x.City);
            }
        }

        public string PostCode
        {
            get { return sl.PostCode; }
            set
            {
                sl.PostCode = value;
                isDirty = true;
                RaisePropertyChanged(x => x.PostCode);
            }
        }

        /// <summary>
        /// Stays true once any setter has run during this wrapper's lifetime.
        /// </summary>
        public bool IsDirty
        {
            get { return isDirty; }
        }

        /// <summary>
        /// Returns the same instance that was passed in, already carrying every edit.
        /// </summary>
        public ShipmentLocation Item
        {
            get { return sl; }
        }

    }
}
