using System;
using System.ComponentModel;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    /// <summary>
    /// One value of a report filter (a patient, a doctor, a status ...). Selecting it calls the
    /// filter's action, which clears the other items when the filter takes one value only.
    /// </summary>
    public class SelectableIdFilterItem : ISelectableIdFilterItem
    {
        private readonly Action<ISelectableIdFilterItem> actionOnTrue;
        private bool isSelected;

        public SelectableIdFilterItem(string id, string name, string shortName, bool isSticky = false, Action<ISelectableIdFilterItem> actionOnTrue = null, bool selected = false)
        {
            Id = id;
            Name = name;
            ShortName = shortName;
            IsSticky = isSticky;
            this.actionOnTrue = actionOnTrue;
            isSelected = selected;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                if (value)
                {
                    actionOnTrue?.Invoke(this);
                }
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        public bool IsSticky { get; set; }

        public string Id { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }
    }
}
