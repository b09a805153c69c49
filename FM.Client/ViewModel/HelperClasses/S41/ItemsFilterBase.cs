/*
 * Base for filters backed by an observable list of selectable id items that subclasses fill
 * through AddItem. The collection handler subscribes to each added item's PropertyChanged, so any
 * IsSelected change refreshes HeaderText, IsPopulated and IsNotValid. AddItem places sticky items
 * after the last sticky one and non-sticky items in name order. Closing the filter drops
 * unselected non-sticky items, and GetFilterInfo returns the selected ids.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using FM.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Client.ViewModel.HelperClasses.S41;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public class ItemsFilterBase<T, TItemType> : FilterBase<T> where T : IIdFilter<TItemType>, new()
    {
        /// <summary>
        /// Above this many selected non-sticky items, the header shows a count instead of names.
        /// </summary>
        private readonly int itemsDisplayLimit;
        private readonly bool showDisplayNameWhenPopulated;
        /// <summary>
        /// Used in front of the list only when showDisplayNameWhenPopulated is false; a null value
        /// formats as empty text.
        /// </summary>
        private readonly string stickyPrefix;

        protected ItemsFilterBase(string displayName, bool isVisible, bool multipleSelection, bool isRequired, int itemsDisplayLimit = 1, bool showDisplayNameWhenPopulated = true, string stickyPrefix = null)
            : base(displayName, isVisible, multipleSelection, isRequired)
        {
            this.itemsDisplayLimit = itemsDisplayLimit;
            this.showDisplayNameWhenPopulated = showDisplayNameWhenPopulated;
            this.stickyPrefix = stickyPrefix;
            Items = new ObservableCollection<ISelectableIdFilterItem>();
            Items.CollectionChanged += ItemsCollectionChanged;
        }

        public override string HeaderText
        {
            get
            {
                string headerText = DisplayName;
                if (IsPopulated)
                {
                    // Example with limit 3: five non-sticky items selected plus sticky X gives "5,
                    // X"; with two selected, A and B, plus X, the list becomes all selected short
                    // names, "A, B, X".
                    var itemsCount = Items.Count(i => i.IsSelected && !i.IsSticky);
                    string itemList = itemsCount.ToString();
                    if (Items.Any(i => i.IsSelected && i.IsSticky))
                        itemList += ", " + string.Join(", ",
                            Items.Where(i => i.IsSelected && i.IsSticky).Select(s => s.ShortName));
                    if (itemsCount <= itemsDisplayLimit)
                        itemList = string.Join(", ", Items.Where(i => i.IsSelected).Select(s => s.ShortName));
                    headerText = showDisplayNameWhenPopulated ? string.Format("{0}: {1}", DisplayName, itemList) : string.Format("{0} {1}", stickyPrefix, itemList);
                }
                return headerText;
            }
        }

        public ObservableCollection<ISelectableIdFilterItem> Items { get; private set; }

        public override bool IsPopulated
        {
            get
            {
                return Items != null && Items.Any(i => i.IsSelected);
            }
        }

        public override bool IsNotValid
        {
            get => IsRequired && !Items.Any(x => x.IsSelected);
        }

        /// <summary>
        /// The foreach casts each element, so anything added to Items must be a
        /// SelectableIdFilterItem or the cast throws. Removed items are unsubscribed.
        /// </summary>
        private void ItemsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (SelectableIdFilterItem item in e.NewItems)
                    item.PropertyChanged += IsSelectedPropertyChanged;
            if (e.OldItems != null)
                foreach (SelectableIdFilterItem item in e.OldItems)
                    item.PropertyChanged -= IsSelectedPropertyChanged;
        }

        protected void AddItem(ISelectableIdFilterItem item)
        {
            if (item != null)
            {
                // A duplicate Id is ignored silently, and no change is raised.
                if (Items.Any(i => i.Id == item.Id))
                    return;
                if (Items.Count == 0)
                {
                    Items.Add(item);
                }
                else
                {
                    // In single-selection mode, a preselected new item clears the others before it
                    // is inserted.
                    if (item.IsSelected)
                        SelectItem(item);

                    var lastIndex = Items.Count - 1;
                    var lastStickyIndex = -1;
                    var lastSticky = Items.LastOrDefault(i => i.IsSticky);
                    if (lastSticky != null)
                        lastStickyIndex = Items.IndexOf(lastSticky);

                    if (!item.IsSticky)
                    {
                        if (Items.Any(i => !i.IsSticky))
                        {
                            var firstIndex = Items.IndexOf(Items.First(i => !i.IsSticky));
                            // Names are compared case-insensitively in the current culture.
                            // Example: with Berg and Dahl listed, Carl is neither after Dahl nor
                            // before Berg, so the loop inserts it at Dahl's position, giving Berg,
                            // Carl, Dahl.
                            if (string.Compare(Items[lastIndex].Name, item.Name, StringComparison.CurrentCultureIgnoreCase) <= 0)
                            {
                                Items.Add(item);
                            }
                            else if (string.Compare(Items[firstIndex].Name, item.Name, StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                Items.Insert(firstIndex, item);
                            }
                            else
                            {
                                for (var i = firstIndex + 1; i <= lastIndex; i++)
                                {
                                    if (string.Compare(Items[i].Name, item.Name, StringComparison.CurrentCultureIgnoreCase) >= 0)
                                    {
                                        Items.Insert(i, item);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            Items.Add(item);
                        }
                    }
                    else
                    {
                        // The new sticky item goes right after the last existing sticky item,
                        // which keeps sticky items in the order they were added.
                        if (lastStickyIndex >= 0)
                        {
                            if (lastStickyIndex == lastIndex)
                            {
                                Items.Add(item);
                            }
                            else
                            {
                                Items.Insert(lastStickyIndex + 1, item);
                            }
                        }
                    }
                }
                RaisePropertyChanged("IsPopulated");
                RaisePropertyChanged("HeaderText");
                RaisePropertyChanged("IsNotValid");
            }
        }

        protected virtual void SelectItem(ISelectableIdFilterItem selectableItem)
        {
            // This does nothing with multiple selection; otherwise every item with another Id is
            // deselected.
            if (!MultipleSelection)
                foreach (ISelectableIdFilterItem item in Items)
                {
                    if (item.Id != selectableItem.Id)
                    {
                        item.IsSelected = false;
                    }
                }
        }

        protected virtual void IsSelectedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                RaisePropertyChanged("HeaderText");
                RaisePropertyChanged("IsPopulated");
                RaisePropertyChanged("IsNotValid");
            }
        }

        public override bool FilterOpen
        {
            get
            {
                return base.FilterOpen;
            }
            set
            {
                // Only the step from open to closed prunes. Removing items fires
                // CollectionChanged, which unhooks their handlers. Sticky items stay even when
                // unselected.
                if (base.FilterOpen && !value && Items.Any(i => !i.IsSelected))
                {
                    List<ISelectableIdFilterItem> itemsToRemove = Items.Where(i => !i.IsSelected && !i.IsSticky).ToList();
                    foreach (var itemToRemove in itemsToRemove)
                    {
                        Items.Remove(itemToRemove);
                    }
                    RaisePropertyChanged("Items");
                    RaisePropertyChanged("HeaderText");
                    RaisePropertyChanged("IsPopulated");
                }
                base.FilterOpen = value;
            }
        }

        public override T GetFilterInfo()
        {
            T filterInfo = new T();
            // OfType keeps only ids of type TItemType. With nothing selected, Ids is null.
            filterInfo.Ids = IsPopulated ? Items.Where(i => i.IsSelected).Select(i => i.Id).OfType<TItemType>().ToList() : null;
            return filterInfo;
        }
    }
}
