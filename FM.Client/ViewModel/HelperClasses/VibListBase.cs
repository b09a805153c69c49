using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// A prescription list shown in a data grid (VIB or RF pane): the rows, the selection the
    /// screens follow through CallbackFor(x => x.SelectedItems), and the RF filters.
    /// </summary>
    public abstract class VibListBase<TList, TItem, TItemInfo> : ViewModelBase<TList>, IDataGridItemsSelectionStatus
        where TList : VibListBase<TList, TItem, TItemInfo>
        where TItem : VibListItemBase<TItem, TItemInfo>
        where TItemInfo : VibItemInfoBase
    {
        private readonly ObservableCollection<TItem> items = new ObservableCollection<TItem>();
        private DataGrid dataGrid;

        protected VibListBase()
        {
            items.CollectionChanged += (s, e) => RaisePropertyChanged(nameof(Items));
        }

        public IContext Context { get; set; }

        public ObservableCollection<TItem> Items => items;

        /// <summary>
        /// The selected rows, in list order.
        /// </summary>
        public IEnumerable<TItem> SelectedItems => items.Where(x => x.IsSelected).ToList();

        /// <summary>
        /// The number of rows the current filter shows.
        /// </summary>
        public int Count => GetListCollectionView == null ? items.Count : GetListCollectionView.Cast<object>().Count();

        public ListCollectionView GetListCollectionView => CollectionViewSource.GetDefaultView(items) as ListCollectionView;

        public bool AllSelected
        {
            get { return items.Count > 0 && items.All(x => x.IsSelected); }
            set
            {
                foreach (var item in items)
                {
                    item.IsSelected = value;
                }
            }
        }

        public void Add(TItem item)
        {
            item.PropertyChanged += ItemPropertyChanged;
            items.Add(item);
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(VibListItemBase<TItem, TItemInfo>.IsSelected))
            {
                RaisePropertyChanged(nameof(SelectedItems));
                RaisePropertyChanged(nameof(AllSelected));
            }
        }

        /// <summary>
        /// Puts the rows in the comparer's order.
        /// </summary>
        public void Sort(IComparer<VibListItemBase<TItem, TItemInfo>> comparer)
        {
            var sorted = items.OrderBy(x => (VibListItemBase<TItem, TItemInfo>)x, comparer).ToList();
            for (var i = 0; i < sorted.Count; i++)
            {
                items.Move(items.IndexOf(sorted[i]), i);
            }
        }

        /// <summary>
        /// Binds the grid to the rows, keeps the rows' IsSelected in step with the grid's selection
        /// and selects the row at selectedIndex when there is one.
        /// </summary>
        public void InitializeDataGrid(DataGrid grid, int selectedIndex = 0, DataGridSelectionMode selectionMode = DataGridSelectionMode.Extended)
        {
            dataGrid = grid;
            grid.SelectionMode = selectionMode;
            grid.ItemsSource = GetListCollectionView ?? (System.Collections.IEnumerable)items;
            // The grid's selection is the rows' IsSelected, which the screens follow.
            grid.SelectionChanged += (sender, e) =>
            {
                foreach (var item in e.RemovedItems.OfType<TItem>())
                {
                    item.IsSelected = false;
                }
                foreach (var item in e.AddedItems.OfType<TItem>())
                {
                    item.IsSelected = true;
                }
            };
            if (selectedIndex >= 0 && selectedIndex < items.Count)
            {
                items[selectedIndex].IsSelected = true;
            }
        }

        /// <summary>
        /// Refreshes the grid and brings the given row into view.
        /// </summary>
        public void RefreshDataGrid(TItem itemToShow)
        {
            GetListCollectionView?.Refresh();
            if (dataGrid != null && itemToShow != null)
            {
                dataGrid.ScrollIntoView(itemToShow);
            }
        }

        /// <summary>
        /// The RF pane's check boxes: hideDiscarded hides the items the user has discarded,
        /// hideRecalled hides the items recalled in RF.
        /// </summary>
        public void Filter(bool hideDiscarded, bool hideRecalled)
        {
            var view = GetListCollectionView;
            if (view == null)
            {
                return;
            }
            view.Filter = o =>
            {
                var item = (TItem)o;
                return !(hideDiscarded && item.IsDiscarded) && !(hideRecalled && item.Item.VibItemState == VibItemStates.RecalledRf);
            };
        }

        /// <summary>
        /// The row with the given RF id that the current filter shows, or null.
        /// </summary>
        public TItem GetVisibleByPrescriptionId(string prescriptionId)
        {
            var view = GetListCollectionView;
            var visible = view == null ? items : view.Cast<TItem>();
            return visible.FirstOrDefault(x => x.PrescriptionId == prescriptionId);
        }
    }
}
