using FM.Common.ClientServerApi.Admin;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S34
{
    /// <summary>
    /// One system parameter on S34 (Constant = the parameter's id, Value as edited), in the view group
    /// the server gives it; it remembers the stored value so that only changed parameters are saved.
    /// </summary>
    public class SystemParameterItem : NotifyPropertyChangedBase<SystemParameterItem>
    {
        private string value;

        public SystemParameterItem(ConfigurationDataItem item)
        {
            Constant = item.Id;
            Group = item.InView;
            StoredValue = item.Value;
            value = item.Value;
        }

        public string Constant { get; private set; }

        public ConfigurationDataItemGroup Group { get; private set; }

        public string StoredValue { get; private set; }

        public string Value
        {
            get { return value; }
            set
            {
                this.value = value;
                RaisePropertyChanged(x => x.Value);
                RaisePropertyChanged(x => x.IsChanged);
            }
        }

        /// <summary>
        /// A value differs from the stored one (null and empty count as the same).
        /// </summary>
        public bool IsChanged
        {
            get { return (Value ?? string.Empty) != (StoredValue ?? string.Empty); }
        }

        /// <summary>
        /// After a save the edited value is the stored one.
        /// </summary>
        public void MarkSaved()
        {
            StoredValue = Value;
            RaisePropertyChanged(x => x.IsChanged);
        }
    }
}
