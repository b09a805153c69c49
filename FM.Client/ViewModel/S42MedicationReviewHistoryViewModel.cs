/*
 * Shows a patient's medication review history as a list and renders the selected review as HTML in
 * a browser pane. Context and patient changes only mark the list stale and set TabVisibility from
 * whether a review exists. The list itself loads when BrowserVisibility becomes Visible. Selecting
 * an item clears Html, then either takes the per-window cache keyed by DocumentId or fetches the
 * review's message, transforms it on a separate thread and shows it when that finishes.
 * currentlyLoadingItemId allows one fetch at a time, and the completion handler restarts the work
 * if the selection moved in the meantime.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.HtmlPreview;
using FM.Client.ViewModel.HelperClasses.S42;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS42)]
    public class S42MedicationReviewHistoryViewModel : ContextAwareViewModelBase<S42MedicationReviewHistoryViewModel>
    {
        public S42MedicationReviewHistoryViewModel(IMedicationReviewService medicationReviewService, IMultidoseToHtmlTransformer multidoseToHtmlTransformer, IUserService userService)
        {
            this.medicationReviewService = medicationReviewService;
            this.multidoseToHtmlTransformer = multidoseToHtmlTransformer;
            this.userService = userService;
            // Both start hidden: the tab appears once a patient with reviews is set, and nothing
            // loads until the browser is made visible.
            TabVisibility = Visibility.Hidden;
            BrowserVisibility = Visibility.Hidden;
            // These two callbacks drive all loading: a new selection renders that review, and the
            // browser turning visible either loads the list or renders the selection.
            this.CallbackFor(x => x.SelectedMedicationReview).Is(SelectedMedicationReviewChanged);
            this.CallbackFor(x => x.BrowserVisibility).Is(WebBrowserVisibilityChanged);
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);
            // Context already holds the new value at this point, so the handler is removed from
            // oldValue to detach it from the old context.
            if (oldValue != null && oldValue.IsInPatientContext)
            {
                oldValue.PropertyChanged -= OnContextPropertyChanged;
            }

            // Only patient contexts are watched, so a later Patient swap inside the same context
            // also marks the history stale.
            if (newValue != null && newValue.IsInPatientContext)
            {
                newValue.PropertyChanged += OnContextPropertyChanged;
            }

            // Busy while the new patient's reviews are checked.
            IsViewBusy = true;
            if (Context?.Patient != null)
            {
                LoadReviewHistoryIsNeeded();
            }
            IsViewBusy = false;
        }

        private void OnContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a Patient change matters; changes to other Context properties leave the loaded
            // list alone.
            if (e.PropertyName == nameof(Context.Patient))
            {
                LoadReviewHistoryIsNeeded();
            }
        }

        private void WebBrowserVisibilityChanged()
        {
            // Work happens only when the browser turns visible: a stale list is fetched first,
            // otherwise the current selection is rendered, from cache where possible.
            if (BrowserVisibility == Visibility.Visible)
            {
                if (reloadNeeded)
                {
                    LoadMedicationReviewHistory();
                }
                else
                {
                    SelectedMedicationReviewChanged();
                }
            }
        }

        private void SelectedMedicationReviewChanged()
        {
            // Cleared first so the previous review's content is not shown against a new selection,
            // even when nothing is started below.
            Html = string.Empty;

            // We select another item while loading one item.  When we get
            // the load complete event, we will reload with the current selection
            // so we don't need to do anything here.
            if (!currentlyLoadingItemId.HasValue && BrowserVisibility == Visibility.Visible && SelectedMedicationReview != null)
            {
                // cache the resulting HTML result in an in-memory
                // cache by document ID.  This makes changing selections faster (no delay when loading).
                // Don't need to worry about invalidation because once this window is closed the cache is destroyed.
                if (cache.TryGetValue(SelectedMedicationReview.DocumentId, out var html))
                {
                    Html = html;
                }
                else
                {
                    // transform the item's XML into XHTML
                    Html = I18N.S42TransformingM251;
                    // Set before the request so that later selection changes see a load in flight
                    // and leave it to OnM25TransformCompleted.
                    currentlyLoadingItemId = SelectedMedicationReview.DocumentId;
                    medicationReviewService.GetM25Message(currentlyLoadingItemId.Value, SetM25Item);
                }
            }
        }

        public void LoadReviewHistoryIsNeeded()
        {
            // Only flags the list; the fetch happens later in LoadMedicationReviewHistory, once
            // the browser is visible.
            reloadNeeded = true;
            // The tab is shown only when the service reports a review for the patient, and this
            // visibility also gates the fetch in LoadMedicationReviewHistory.
            TabVisibility = medicationReviewService.HasMedicationReview(Context.Patient.Id) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void LoadMedicationReviewHistory()
        {
            if (reloadNeeded)
            {
                if (Context?.Patient != null && TabVisibility == Visibility.Visible)
                {
                    medicationReviewService.GetAllMedicationReviews(Context.Patient.Id, ReviewItemsCallback);
                }
                // The flag is cleared even when nothing was requested. Example: a patient with no
                // reviews leaves TabVisibility Collapsed, no fetch is made, and the next
                // visibility change renders the selection instead of retrying.
                reloadNeeded = false;
            }
        }

        private void ReviewItemsCallback(IResult<IEnumerable<MedicationReview>> reviewItems)
        {
            if (reviewItems?.Value != null)
            {
                // Each review gets its author's full name through one user lookup per item.
                Items = new ObservableCollection<MedicationReviewListItem>(reviewItems.Value
                    .Select(i => new MedicationReviewListItem(i, userService.GetUserById(i.UserId).FullName))
                    .ToList());
                // Assigning the first item fires the SelectedMedicationReview callback, which
                // renders it; NextReviewDate is taken from that same first item.
                SelectedMedicationReview = Items.FirstOrDefault();
                NextReviewDate = I18N.S42NextReviewDate(SelectedMedicationReview.NextReviewDate.ToShortDateString());
            }
        }

        private void SetM25Item(IResult<FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead> result)
        {
            if (result?.Value != null)
            {
                // The transform runs off the UI thread, and OnM25TransformCompleted is passed as
                // the completion callback.
                DispatcherHelper.ExecuteOnSeparateThread(() =>
                {
                    // Only serialize and transform content into html if
                    // the selected item hasn't changed.
                    if (currentlyLoadingItemId == SelectedMedicationReview?.DocumentId)
                    {
                        cache[currentlyLoadingItemId.Value] = multidoseToHtmlTransformer.MultidoseMessageForMedicationReviewToXhtml(result.Value);
                    }
                }, OnM25TransformCompleted);
            }
            else
            {
                // On failure the in-flight marker is released so the next selection can load, and
                // the error text takes the place of the HTML.
                currentlyLoadingItemId = null;
                Html = result?.ErrorMessage;
            }
        }

        public ObservableCollection<MedicationReviewListItem> Items
        {
            get => items;
            set
            {
                items = value;
                RaisePropertyChanged(() => Items);
            }
        }
        public Visibility TabVisibility
        {
            get => tabvisibility;
            set
            {
                tabvisibility = value;
                RaisePropertyChanged(() => TabVisibility);
            }
        }
        public MedicationReviewListItem SelectedMedicationReview
        {
            get => selectedmedicationreview;
            set
            {
                selectedmedicationreview = value;
                RaisePropertyChanged(() => SelectedMedicationReview);
            }
        }
        public string Html
        {
            get => html;
            set
            {
                html = value;
                RaisePropertyChanged(() => Html);
            }
        }
        public Visibility BrowserVisibility
        {
            get => browservisibility;
            set
            {
                browservisibility = value;
                RaisePropertyChanged(() => BrowserVisibility);
            }
        }

        public string NextReviewDate
        {
            get => nextreviewdate;
            set
            {
                nextreviewdate = value;
                RaisePropertyChanged(() => NextReviewDate);
            }
        }

        private readonly IMultidoseToHtmlTransformer multidoseToHtmlTransformer;
        private readonly IMedicationReviewService medicationReviewService;
        private readonly IUserService userService;
        private readonly Dictionary<Guid, string> cache = new Dictionary<Guid, string>();
        /// <summary>
        /// Non-null while a message fetch or transform is in flight;
        /// SelectedMedicationReviewChanged starts nothing while it is set.
        /// </summary>
        private Guid? currentlyLoadingItemId;
        /// <summary>
        /// Set by LoadReviewHistoryIsNeeded and cleared by LoadMedicationReviewHistory, so the list
        /// is fetched at most once per change.
        /// </summary>
        private bool reloadNeeded;
        private ObservableCollection<MedicationReviewListItem> items;
        private Visibility tabvisibility;
        private MedicationReviewListItem selectedmedicationreview;
        private string html;
        private Visibility browservisibility;
        private string nextreviewdate;

        private void OnM25TransformCompleted(IResult obj)
        {
            // Example: A is selected and loading, then B is selected. The transform of A is
            // skipped in SetM25Item, this test fails, and the else branch clears the marker and
            // starts B.
            if (SelectedMedicationReview?.DocumentId == currentlyLoadingItemId)
            {
                // Html is replaced only when the transform succeeded and the cache holds this
                // document.
                if (obj.Successful && cache.TryGetValue(SelectedMedicationReview.DocumentId, out var html))
                {
                    Html = html;
                }
                currentlyLoadingItemId = null;
            }
            else
            {
                // We didn't get the load message we were waiting for
                // so we need to start another one for the currently selected item.
                currentlyLoadingItemId = null;
                SelectedMedicationReviewChanged();
            }
        }
    }
}
