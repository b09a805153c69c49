using System.Collections.ObjectModel;
using System.ComponentModel;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public interface ISelectableIdFilterItem : INotifyPropertyChanged
    {
        bool IsSelected { get; set; }
        /// <summary>
        /// Sticky items survive repopulation of the collection.
        /// </summary>
        bool IsSticky { get; set; } // If true, the filter-item can't be removed from the collection when the parent is populated once more
        string Id { get; set; }
        string Name { get; set; }
        string ShortName { get; set; }
    }


    public interface IObservableFilter: IFilter
    {
        string HeaderText { get; }
        bool IsVisible { get; }
    }

    /// <summary>
    /// ObservableCollectionFilter is bound to the UI, represents a searchCriteria-filter which can be changed/selected by the user.  
    /// </summary>
    // This filter is an observable collection - the items you'd see in a combobox, in the report-area.
    public interface IObservableCollectionFilter<T> : IObservableFilter, INotifyPropertyChanged where T : ISelectableIdFilterItem
    {
        /// <summary>
        /// The bound collection; replacing it must notify the UI.
        /// </summary>
        ObservableCollection<T> Items { get; set; }

        /// <summary>
        /// Tells whether the items can be loaded now.
        /// </summary>
        bool CanPopulate { get; }
    }
}
