using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    /// <summary>
    /// A list of report columns to choose from (the columns a report can be sorted by, or the
    /// ones chosen), bound as one collection.
    /// </summary>
    public class ChooseColumnsWrapper
    {
        public ChooseColumnsWrapper(IEnumerable<SelectableColumn> items, bool isSelectable)
        {
            Items = new ObservableCollection<SelectableColumn>(items);
            IsSelectable = isSelectable;
        }

        public ObservableCollection<SelectableColumn> Items { get; }

        /// <summary>
        /// Whether the columns are shown with a selection check box.
        /// </summary>
        public bool IsSelectable { get; }
    }
}
