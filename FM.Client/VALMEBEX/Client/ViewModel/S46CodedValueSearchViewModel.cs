/*
 * Backs a popup for picking one coded value from a list filtered by a search text and an exclusion
 * list. LoadCodes sorts the supplied values on a worker thread, then on the UI thread attaches a
 * filter to the new collection's default view and publishes it as Items. Changes to ExcludeList,
 * and delayed changes to SearchString, re-apply that filter. SelectedItem drives CanOk and a
 * validation rule, and Ok or Cancel close the popup through the navigator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using VALMEBEX.Client.Components;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Common.DataModel;
using FM.Client;

namespace VALMEBEX.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS46)]
    public class S46CodedValueSearchViewModel : ContextAwareViewModelBase<S46CodedValueSearchViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        #region Fields

        private ObservableCollection<CodedValue> items;
        private string title;
        private CodedValue selecteditem;
        private string searchstring;
        private bool canok;
        private DataProgressState itemsdataprogressstate;
        private IEnumerable<CodedValue> excludelist;
        /// <summary>
        /// Default view of whichever collection was last filtered; it carries the filter delegate.
        /// </summary>
        private ICollectionView codedValuesView;

        private readonly IViewNavigator navigator;

        #endregion

        #region Properties

        public ObservableCollection<CodedValue> Items
        {
            get => items;
            set
            {
                items = value;
                RaisePropertyChanged(nameof(Items));
            }
        }

        public string Title
        {
            get => title;
            set
            {
                title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public CodedValue SelectedItem
        {
            get => selecteditem;
            set
            {
                selecteditem = value;
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public string SearchString
        {
            get => searchstring;
            set
            {
                searchstring = value;
                RaisePropertyChanged(nameof(SearchString));
            }
        }

        public bool CanOk
        {
            get => canok;
            set
            {
                canok = value;
                RaisePropertyChanged(nameof(CanOk));
            }
        }

        public DataProgressState ItemsDataProgressState
        {
            get => itemsdataprogressstate;
            set
            {
                itemsdataprogressstate = value;
                RaisePropertyChanged(nameof(ItemsDataProgressState));
            }
        }

        public IEnumerable<CodedValue> ExcludeList
        {
            get => excludelist;
            set
            {
                excludelist = value;
                RaisePropertyChanged(nameof(ExcludeList));
            }
        }

        #endregion

        #region Constructor

        public S46CodedValueSearchViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;

            Items = new ObservableCollection<CodedValue>();
            SearchString = string.Empty;

            // The filter calls Contains on ExcludeList, so it must be assigned before any
            // filtering runs.
            CallbackFor(x => x.ExcludeList).Is(() => SetViewFilter(Items));
            
            // The filter is re-applied 500 ms after a SearchString change rather than at once.
            CallbackFor(x => x.SearchString).DelayedBy(TimeSpan.FromMilliseconds(500)).Is(() => SetViewFilter(Items));

            // ExecuteNow runs the callback once during construction, so CanOk starts false while
            // nothing is selected.
            CallbackFor(x => x.SelectedItem).Is(() => CanOk = (SelectedItem != null)).ExecuteNow();

            RuleFor(x => x.SelectedItem).Must(x => x != null).WithMessage(I18N.S46ValidationRuleSelectedItem, false);

            // Design-time sample data: 50 entries with the third one selected.
            if (IsInDesignMode)
            {
                for (var i = 0; i < 50; i++)
                {
                    Items.Add(new CodedValue
                    {
                        V = "Code" + i,
                        DN = "Description " + i
                    });
                }
                SelectedItem = Items[2];
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The first key selector starts the sort and each later one breaks ties. For example, with
        /// selectors for V then DN, two entries with V "A1" are ordered by their DN.
        /// </summary>
        public void LoadCodes(IEnumerable<CodedValue> list, IEnumerable<Func<CodedValue, string>> orderBy)
        {
            DispatcherHelper.ExecuteOnSeparateThread(() =>
            {
                ItemsDataProgressState = DataProgressState.Loading;

                var observableList = new ObservableCollection<CodedValue>();

                IOrderedEnumerable<CodedValue> sortedList = null;
                foreach (var expression in orderBy)
                    sortedList = sortedList == null ? list.OrderBy(expression) : sortedList.ThenBy(expression);

                foreach (var codedValue in sortedList)
                    observableList.Add(codedValue);

                Thread.Sleep(500);
                // Runs synchronously, so Items has been replaced before the state is set to Ok.
                // The filter is attached before Items is assigned, so bindings never see the new
                // collection unfiltered.
                DispatcherHelper.ExecuteSyncOnUiThread(() =>
                {
                    SetViewFilter(observableList);

                    Items = observableList;
                });
                ItemsDataProgressState = DataProgressState.Ok;

            }, null);
        }

        /// <summary>
        /// GetDefaultView returns the same view for the same collection, so controls bound to that
        /// collection show this filter.
        /// </summary>
        private void SetViewFilter(ObservableCollection<CodedValue> collection)
        {
            codedValuesView = CollectionViewSource.GetDefaultView(collection);
            codedValuesView.Filter = obj =>
            {
                var codedValue = (CodedValue)obj;

                // The match ignores case and surrounding spaces. For example, SearchString " ab "
                // becomes "AB" and matches V "xAbc" or DN "Cabin". An empty SearchString matches
                // every entry whose V or DN is non-empty.
                var descriptionFilter = !string.IsNullOrEmpty(codedValue.DN) && codedValue.DN.ToUpper().Contains(SearchString.Trim().ToUpper());

                var valueFilter = !string.IsNullOrEmpty(codedValue.V) && codedValue.V.ToUpper().Contains(SearchString.Trim().ToUpper());

                // An entry with both V and DN empty never passes. An excluded entry is hidden even
                // when it matches the text, and the comparison uses CodedValue's equality.
                return !ExcludeList.Contains(codedValue) && (descriptionFilter || valueFilter);
            };
        }

        public void Cancel()
        {
            // Clearing the selection means a caller reading SelectedItem after the popup closes
            // sees null.
            SelectedItem = null;
            navigator.Close(this);
        }

        public void Ok()
        {
            navigator.Close(this);
        }

        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            // Rejects every context change while this popup is open.
            return CanContextChangeResponse.Reject;
        }

        #endregion
    }
}
