/*
 * Shows a patient's multidose (M25) message history as a list and renders the selected message as
 * HTML in a web browser area. Context and patient changes only mark the history as stale and
 * recompute tab visibility; the history is fetched when the browser becomes visible. Selecting an
 * item uses HTML cached by document id, or fetches the message, transforms it to XHTML on a
 * separate thread, caches it and publishes it if the selection has not moved. While
 * currentlyLoadingItemId is set, new selections start no fetch; the completion handler clears it
 * and re-runs selection handling for whatever is selected by then.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.HtmlPreview;
using FM.Client.Model.Printing;
using FM.Client.ViewModel.HelperClasses.S07;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// ViewModel for the <see cref="FM.Client.View.S07MultidoseHistoryView">Multidose history view</see>.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS07)]
    public class S07MultidoseHistoryViewModel : ContextAwareViewModelBase<S07MultidoseHistoryViewModel>
    {
        private readonly ILibHistoryService libHistoryService;
        private readonly IMultidoseToHtmlTransformer multidoseToHtmlTransformer;
        private readonly IPrintVib printVib;

        /// <summary>
        /// Rendered XHTML per message document id, filled by SetM25Item; nothing in this class
        /// removes entries, so they survive patient changes.
        /// </summary>
        private readonly Dictionary<Guid, string> cache = new Dictionary<Guid, string>();
        /// <summary>
        /// Document id of the message being fetched and transformed; while non-null,
        /// SelectedM25ItemChanged issues no new request.
        /// </summary>
        private Guid? currentlyLoadingItemId;
        /// <summary>
        /// Set by LoadM25HistoryIsNeeded and consumed by LoadM25History, so the history is fetched
        /// at most once per change and only once the browser is shown.
        /// </summary>
        private bool reloadNeeded;
        private ObservableCollection<M25ListItem> items;
        private Visibility tabvisibility;
        private M25ListItem selectedm25messageitem;
        private string html;
        private Visibility webbrowservisibility;

        /// <summary>
        /// The items.
        /// </summary>
        public ObservableCollection<M25ListItem> Items
        {
            get => items;
            set
            {
                items = value;
                RaisePropertyChanged("Items");
            }
        }

        public Visibility TabVisibility
        {
            get => tabvisibility;
            set
            {
                tabvisibility = value;
                RaisePropertyChanged("TabVisibility");
            }
        }

        public M25ListItem SelectedM25MessageItem
        {
            get => selectedm25messageitem;
            set
            {
                selectedm25messageitem = value;
                RaisePropertyChanged("SelectedM25MessageItem");
            }
        }

        public string Html
        {
            get => html;
            set
            {
                html = value;
                RaisePropertyChanged("Html");
            }
        }

        public Visibility WebBrowserVisibility
        {
            get => webbrowservisibility;
            set
            {
                webbrowservisibility = value;
                RaisePropertyChanged("WebBrowserVisibility");
            }
        }

        public S07MultidoseHistoryViewModel(ILibHistoryService libHistoryService, IMultidoseToHtmlTransformer multidoseToHtmlTransformer, IPrintVib printVib)
        {
            this.libHistoryService = libHistoryService;
            this.multidoseToHtmlTransformer = multidoseToHtmlTransformer;
            this.printVib = printVib;

            TabVisibility = Visibility.Hidden;
            WebBrowserVisibility = Visibility.Hidden;

            // Selection and browser visibility changes drive all loading and rendering.
            CallbackFor(m => m.SelectedM25MessageItem).Is(SelectedM25ItemChanged);

            CallbackFor(m => m.WebBrowserVisibility).Is(WebBrowserVisibilityChanged);
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);

            // Context already holds newValue here, so the handler is removed from oldValue.
            if (oldValue != null && oldValue.IsInPatientContext)
            {
                oldValue.PropertyChanged -= OnContextPropertyChanged;
            }

            if (newValue != null && newValue.IsInPatientContext)
            {
                newValue.PropertyChanged += OnContextPropertyChanged;
            }

            IsViewBusy = true;
            if (Context?.Patient != null)
            {
                LoadM25HistoryIsNeeded();
            }
            IsViewBusy = false;
        }

        private void SetTabVisibility()
        {
            // The tab shows when the patient has a current multidose doctor or the service reports
            // M25 history; otherwise it is Collapsed, and LoadM25History then skips the fetch.
            var tabVisible = Context?.Patient != null
                && (Context.Patient.CurrentMultidoseDoctor != null || libHistoryService.PatientHasM25History(Context.Patient.Id));
            TabVisibility = tabVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OnContextPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Patient":
                    LoadM25HistoryIsNeeded();
                    break;
            }
        }

        public void LoadM25HistoryIsNeeded()
        {
            // Only flags the reload; the fetch waits until WebBrowserVisibilityChanged calls
            // LoadM25History.
            reloadNeeded = true;
            SetTabVisibility();
        }

        private void LoadM25History()
        {
            if (!reloadNeeded)
            {
                return;
            }

            // If the tab is not Visible no request is made, yet the flag is still cleared below,
            // so nothing loads until LoadM25HistoryIsNeeded runs again.
            if (Context?.Patient != null && TabVisibility == Visibility.Visible)
            {
                libHistoryService.LoadMultidoseHistoryForPatient(Context.Patient.Id, LoadHistoryItems);
            }

            reloadNeeded = false;
        }

        private void LoadHistoryItems(IResult<IEnumerable<M25Item>> m25Items)
        {
            if (m25Items != null)
            {
                // Replacing the collection and selecting the first item fires
                // SelectedM25ItemChanged, which renders that message.
                Items = new ObservableCollection<M25ListItem>(m25Items.Value.Select(i => new M25ListItem(i)).ToList());
                SelectedM25MessageItem = Items.FirstOrDefault();
            }
        }

        private void SelectedM25ItemChanged()
        {
            // Cleared on every selection change so the previous message never stays on screen,
            // even when this method then does nothing.
            Html = string.Empty;

            if (currentlyLoadingItemId == null &&
                WebBrowserVisibility == Visibility.Visible &&
                SelectedM25MessageItem?.Item != null)
            {
                if (cache.TryGetValue(SelectedM25MessageItem.Item.DocumentId, out string document))
                {
                    Html = document;
                }
                else
                {
                    // Placeholder text stays until SetM25Item publishes the document or an error.
                    Html = I18N.S07TransformingM251;
                    currentlyLoadingItemId = SelectedM25MessageItem.Item.DocumentId;
                    libHistoryService.GetM25Message(currentlyLoadingItemId.Value, SetM25Item);
                }
            }
        }

        private void SetM25Item(IResult<Common.DataModel.MsgHead.V2006_05_24.MsgHead> result)
        {
            if (result?.Value != null)
            {
                // The first delegate transforms the message off the UI thread; the second receives
                // its outcome and updates Html.
                DispatcherHelper.ExecuteOnSeparateThread(
                    () =>
                    {
                        var selectedItem = SelectedM25MessageItem?.Item;
                        // The transformation is skipped when the user has already selected a
                        // different item.
                        if (selectedItem != null && currentlyLoadingItemId == selectedItem.DocumentId)
                        {
                            Guid itemDocumentKey = currentlyLoadingItemId.Value;
                            cache[itemDocumentKey] = multidoseToHtmlTransformer.MultidoseMessageToXhtml(result.Value);
                        }
                    },
                    obj =>
                    {
                        // Selection unchanged: show the cached document if the transformation
                        // succeeded. Otherwise clear the flag and re-run selection handling so the
                        // newly selected item gets loaded.
                        if (SelectedM25MessageItem?.Item != null && SelectedM25MessageItem.Item.DocumentId == currentlyLoadingItemId)
                        {
                            if (obj.Successful && cache.TryGetValue(SelectedM25MessageItem.Item.DocumentId, out string document))
                            {
                                Html = document;
                            }

                            currentlyLoadingItemId = null;
                        }
                        else
                        {
                            currentlyLoadingItemId = null;
                            SelectedM25ItemChanged();
                        }
                    });
            }
            else
            {
                // Clearing the flag lets later selections fetch again; Html becomes the error
                // message, or null if there was no result at all.
                currentlyLoadingItemId = null;
                Html = result?.ErrorMessage;
            }
        }

        private void WebBrowserVisibilityChanged()
        {
            // On becoming visible, a pending history load runs first, and its callback selects and
            // renders the first item; otherwise the current selection is rendered.
            if (WebBrowserVisibility == Visibility.Visible)
            {
                if (reloadNeeded)
                {
                    LoadM25History();
                }
                else
                {
                    SelectedM25ItemChanged();
                }
            }
        }

        public void Print()
        {
            if (SelectedM25MessageItem != null)
            {
                // Printing is delegated by the selected message's document id.
                printVib.CheckForResponsibleDoctorAndPrintSelectedM251(Context, SelectedM25MessageItem.Item.DocumentId);
            }
        }
    }
}
