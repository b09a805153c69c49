/*
 * View model for the reimbursement 3a code search popup. The constructor registers property
 * callbacks and then starts an asynchronous load of codes from the application service. The
 * callback replaces Items with the sorted result. Changes to SearchString are acted on after a 500
 * ms delay and install a filter on the default collection view of the current Items. Ok and Cancel
 * both close the popup through the navigator, and Cancel also clears SelectedItem.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using VALMEBEX.Client.Components;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.Model;
using VALMEBEX.Common.DataModel;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Client;

namespace VALMEBEX.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS42)]
    public class S42Reimbursement3aSearchViewModel : ContextAwareViewModelBase<S42Reimbursement3aSearchViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        public S42Reimbursement3aSearchViewModel(IViewNavigator navigator, IApplicationService appService)
        {
            this.navigator = navigator;
            this.appService = appService;
            Items = new ObservableCollection<ReimbursementCode>();
            // The search filter is only rebuilt from this delayed callback, so a replaced Items
            // collection stays unfiltered until SearchString changes again.
            CallbackFor(x => x.SearchString).DelayedBy(TimeSpan.FromMilliseconds(500)).Is(FilterResults);
            // ExecuteNow evaluates the rule immediately, so CanOk starts false because nothing is
            // selected yet.
            CallbackFor(x => x.SelectedItem).Is(() => CanOk = (SelectedItem != null)).ExecuteNow();
            // Runs once now on the empty collection, giving OkNoData, and again whenever Items is
            // reassigned, giving Ok or OkNoData.
            CallbackFor(x => x.Items).Is(() => ItemsDataProgressState = ((Items != null) && Items.Any()) ? DataProgressState.Ok : DataProgressState.OkNoData).ExecuteNow();
            LoadCodes();
        }
        ObservableCollection<ReimbursementCode> items;
        public ObservableCollection<ReimbursementCode> Items
        {
            get { return items; }
            set { items = value; RaisePropertyChanged("Items"); }
        }

        ReimbursementCode selecteditem;
        public ReimbursementCode SelectedItem
        {
            get { return selecteditem; }
            set { selecteditem = value; RaisePropertyChanged("SelectedItem"); }
        }

        string searchstring;
        public string SearchString
        {
            get { return searchstring; }
            set { searchstring = value; RaisePropertyChanged("SearchString"); }
        }

        bool canok;
        public bool CanOk
        {
            get { return canok; }
            set { canok = value; RaisePropertyChanged("CanOk"); }
        }

        DataProgressState itemsdataprogressstate;
        public DataProgressState ItemsDataProgressState
        {
            get { return itemsdataprogressstate; }
            set { itemsdataprogressstate = value; RaisePropertyChanged("ItemsDataProgressState"); }
        }

        readonly IViewNavigator navigator;
        readonly IApplicationService appService;

        void LoadCodes()
        {
            IsViewBusy = true;
            // Overrides the initial OkNoData set by the constructor callback until the load result
            // arrives.
            ItemsDataProgressState = DataProgressState.Loading;
            appService.Get3aCodes(LoadCodesCallback);
        }

        public void LoadCodesCallback(IResult<IList<ReimbursementCode>> result)
        {
            IsViewBusy = false;
            if (result.Successful)
            {
                ItemsDataProgressState = DataProgressState.Ok;
                // Setting Items fires the Items callback, which sets the state again to Ok or
                // OkNoData depending on whether any codes came back. The result is sorted by Code,
                // then IsMainterm, then Description.
                Items = new ObservableCollection<ReimbursementCode>(from x in result.Value orderby x.Code, x.IsMainterm, x.Description select x);
            }
            else
            {
                // On failure, Items and the progress state are left as they were, and only the
                // error texts on the result are set.
                result.ErrorTitle = I18N.S42ServerErrorTitle;
                result.ErrorMessage = I18N.S42ServerErrorMessage;
            }
        }
        
        public string Title
        {
            get
            {
                return I18N.S42WindowTitle;
            }
        }
        
        public void Cancel()
        {
            // Cleared before closing, so after a cancel SelectedItem reads null, whereas Ok keeps
            // the current selection.
            SelectedItem = null;
            navigator.Close(this);
        }
        
        public void Ok()
        {
            navigator.Close(this);
        }

        void FilterResults()
        {
            SetViewFilter();
        }

        void SetViewFilter()
        {
            // Gets the default view of whatever collection Items holds right now, so the filter
            // applies to that instance only.
            medicineView = CollectionViewSource.GetDefaultView(Items);
            medicineView.Filter = obj =>
            {
                var reimbursementCode = (ReimbursementCode)obj;
                // The search text is trimmed and upper-cased for each comparison. An empty search
                // matches every code, because any string contains the empty string.
                var descriptionContainsSearchString = reimbursementCode.Description.ToUpper().Contains(SearchString.Trim().ToUpper());
                var codeContainsSearchString = reimbursementCode.Code.ToUpper().Contains(SearchString.Trim().ToUpper());
                var splitSearch = false;
                // Splits at the first space only. For example, "A12 heart pain" gives "A12", which
                // must appear in Code, and "heart pain", which must appear in Description. This
                // lets a user search code and description together.
                var codeAndDescription = SearchString.Trim().Split(new[] { ' ' }, 2);
                if (codeAndDescription.Count() == 2)
                {
                    splitSearch = reimbursementCode.Code.ToUpper().Contains(codeAndDescription[0].Trim().ToUpper()) && reimbursementCode.Description.ToUpper().Contains(codeAndDescription[1].Trim().ToUpper());
                }
                return descriptionContainsSearchString || codeContainsSearchString || splitSearch;
            };
        }

        ICollectionView medicineView;

        public new CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            // Always rejects a context change while this popup is open. The new modifier hides any
            // base member of the same signature.
            return CanContextChangeResponse.Reject;
        }
    }
}
