/*
 * Presents one search result as a bindable row wrapping an IArItem. Most display properties read
 * straight from the wrapped item. The HPR id, specialty and profession type are filled only when
 * the item is an IArPerson, and Source maps the item's source to a localized group header. Setting
 * Item raises change notifications for the derived display properties so that bound views refresh
 * together. None of those properties keeps its own state.
 */
using System.Linq.Expressions;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The search result 'row'
    /// </summary>
    public class SearchItem : ViewModelBase<SearchItem>
    {
        private IArItem item;
        public IArItem Item
        {
            get
            {
                return item;
            }
            set
            {
                // The field is assigned before the notifications are raised, so handlers read the
                // new item. SourceId is not in this list.
                item = value;
                RaisePropertyChanged(x => x.HerId);
                RaisePropertyChanged(x => x.Inactive);
                RaisePropertyChanged(x => x.Name);
                RaisePropertyChanged(x => x.ParentName);
                RaisePropertyChanged(x => x.Addresses);
                RaisePropertyChanged(x => x.HprId);
                RaisePropertyChanged(x => x.Validity);
                RaisePropertyChanged(x => x.IsUpdating);
                RaisePropertyChanged(x => x.IsInvalid);
                RaisePropertyChanged(x => x.IsValid);
                RaisePropertyChanged(x => x.Source);
                RaisePropertyChanged(x => x.Specialty);
                RaisePropertyChanged(x => x.HealthcareProfessionType);
            }
        }
        /// <summary>
        /// Reads Item directly, so this getter and the others like it need a non-null item.
        /// </summary>
        public string HerId { get { return Item.HerId; } }

        public string HprId
        {
            get {
                string hprId = null;
                // For an item that is not an IArPerson the cast gives null, and the property
                // returns null instead of throwing.
                IArPerson arPerson = Item as IArPerson;
                
                if (arPerson != null)
                {
                    hprId = arPerson.HprId;
                }

                return hprId;
            }
        }

        public string Specialty
        {
            get
            {
                string specialty = null;
                IArPerson arPerson = Item as IArPerson;
                if (arPerson != null)
                {
                    specialty = arPerson.Speciality;
                }
                return specialty;
            }
        }

        public string HealthcareProfessionType
        {
            get
            {
                string healthcareProfessionType = null;
                IArPerson arPerson = Item as IArPerson;
                if (arPerson != null)
                {
                    healthcareProfessionType = arPerson.HealthcareProfessionTypes;
                }
                return healthcareProfessionType;
            }
        }
        
        public string Name { get { return Item.Name; } }
        /// <summary>
        /// Gives "X" for an inactive item and an empty string for an active one.
        /// </summary>
        public string Inactive { get { return Item.Active ? string.Empty : "X"; } }
        public string ParentName { get { return Item.ParentName; } }
        public string Addresses { get { return Item.AddressInformation; } }
        /// <summary>
        /// Reads the backing field, which holds the same object that Item returns.
        /// </summary>
        public ArItem.SearchItemSource SourceId => item.Source;
        
        public string Source
        {
            get
            {
                // Any source value without its own case falls through to the unknown header.
                switch (SourceId)
                {
                    case ArItem.SearchItemSource.Local:
                        return I18N.S17GropuHeaderLocalUser;
                    case ArItem.SearchItemSource.User:
                        return I18N.S17GroupHeaderArUser;
                    case ArItem.SearchItemSource.Person:
                        return I18N.S17GroupHeaderHprUser;
                    default:
                        return I18N.S17GroupHeaderUnknown;
                }    
            }
        }

        public SearchItem(IArItem item)
        {
            // Goes through the setter, so the notifications also fire during construction.
            Item = item;
        }

        public ArItemValidity Validity => item.Validity;
        /// <summary>
        /// When Validity is one of Valid, Updating or Invalid, exactly one of these three flags is
        /// true; any other value leaves all three false.
        /// </summary>
        public bool IsValid => Validity == ArItemValidity.Valid;
        public bool IsUpdating => Validity == ArItemValidity.Updating;
        public bool IsInvalid => Validity == ArItemValidity.Invalid;
    }
}
