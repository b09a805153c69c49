/*
 * Shows a popup list of smart cards that is kept in step with the list pushed into
 * AvailableSmartCardsListChanged, grouped and sorted so cards associated with the current user
 * come first, then ordered by certificate display name. The update method changes the bound
 * collection in place instead of replacing it, so the grouped default view set up in the
 * constructor stays attached. Only the first update may pick a card, and only when exactly one
 * card is associated with the current user. Select and Cancel both close the popup, but Cancel
 * first clears SelectedItem.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using FM.Client.Framework;
using FM.Client.Model.SmartCard;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS56)]
    public class S56SmartCardSelectorViewModel : ViewModelBase<S56SmartCardSelectorViewModel>, IPopupViewModel,
        ISubscribeToAvailableSmartCardList
    {
        private string title;
        private ObservableCollection<SmartCardInfo> items;
        private SmartCardInfo selecteditem;
        private bool canselect;
        private readonly IViewNavigator viewNavigator;
        /// <summary>
        /// Set after the first list update so the automatic selection runs only once and no later
        /// update overrides what the user picked.
        /// </summary>
        private bool selectionInitialized;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public ObservableCollection<SmartCardInfo> Items
        {
            get { return items; }
            set
            {
                items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        public SmartCardInfo SelectedItem
        {
            get { return selecteditem; }
            set
            {
                selecteditem = value;
                RaisePropertyChanged(() => SelectedItem);
            }
        }

        public bool CanSelect
        {
            get { return canselect; }
            set
            {
                canselect = value;
                RaisePropertyChanged(() => CanSelect);
            }
        }

        public S56SmartCardSelectorViewModel(IViewNavigator viewNavigator)
        {
            this.viewNavigator = viewNavigator;
            Title = I18N.S56Title;
            Items = new ObservableCollection<SmartCardInfo>();
            // Create deafult view with grouping and sorting
            var defaultView = CollectionViewSource.GetDefaultView(Items);
            // Grouping and sorting belong to the default view of this exact collection instance,
            // so Items must be changed in place; a newly assigned collection would get its own
            // default view without them.
            defaultView.GroupDescriptions.Add(new PropertyGroupDescription("IsAssociatedWithCurrentUser"));
            // Descending order on the bool puts the true group, cards associated with the current
            // user, before the false group.
            defaultView.SortDescriptions.Add(new SortDescription("IsAssociatedWithCurrentUser",ListSortDirection.Descending));
            defaultView.SortDescriptions.Add(new SortDescription("CertificateDisplayName", ListSortDirection.Ascending));

            // CanSelect follows SelectedItem, being true only while a card is selected.
            CallbackFor(x => x.SelectedItem).Is(() => CanSelect = SelectedItem != null).ExecuteNow();
        }

        public void AvailableSmartCardsListChanged(IList<SmartCardInfo> availableSmartcards)
        {
            // Except relies on SmartCardInfo equality; ToList snapshots the result first, because
            // Except enumerates Items lazily and removing from Items during that enumeration would
            // throw.
            foreach (var remove in Items.Except(availableSmartcards).ToList())
            {
                Items.Remove(remove);
            }
            // Example: Items {A, B} and a new list {B, C} remove A and then add C, which leaves
            // {B, C} with B untouched, so a selected B stays selected.
            foreach (var add in availableSmartcards.Except(Items).ToList())
            {
                Items.Add(add);
            }

            if (!selectionInitialized)
            {
                var itemsAssociatedWithCurrentUser = Items.Where(item => item.IsAssociatedWithCurrentUser).ToList();
                // With zero or several associated cards nothing is selected, yet the flag is still
                // set below, so a later update that has exactly one associated card does not
                // select it.
                if (itemsAssociatedWithCurrentUser.Count == 1)
                {
                    SelectedItem = itemsAssociatedWithCurrentUser.First();
                }
                selectionInitialized = true;
            }
        }

        public void Select()
        {
            viewNavigator.Close(this);
        }

        public void Cancel()
        {
            SelectedItem = null;
            viewNavigator.Close(this);
        }
    }
}
