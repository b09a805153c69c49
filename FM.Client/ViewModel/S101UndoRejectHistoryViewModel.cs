/*
 * A view model that lets the user filter prescription audit events by period, patient, event type
 * and user, load the matching events and open the details of one event. Init must run before
 * ShowEvents, since it creates Items and the four filters. ShowEvents turns the filter states into
 * one search filter, and the audit trail service answers through LoadCallback, which replaces
 * Items sorted by time and sets the progress state. ShowDetails loads the selected event, and
 * LoadAuditDetailCallback navigates to the S102 view model with pretty-printed before and after
 * XML.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.S101;
using FM.Client.ViewModel.HelperClasses.S41;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.Framework;
using IViewAndModelProvider = FM.Client.Framework.IViewAndModelProvider;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS101)]
    public class S101UndoRejectHistoryViewModel : ContextAwareViewModelBase<S101UndoRejectHistoryViewModel>
    {
        private readonly IViewNavigator navigator;
        private readonly IClock clock;
        private readonly IS38PatientSearchPresenter patientSearchPresenter;
        private readonly IS17SearchInHerPresenter searchInHerPresenter;
        private readonly IPrescriptionAuditTrailService prescriptionAuditTrailService;
        private readonly IViewAndModelProvider provider;

        public S101UndoRejectHistoryViewModel(IViewNavigator navigator, IClock clock, IS38PatientSearchPresenter patientSearchPresenter,
            IS17SearchInHerPresenter searchInHerPresenter, IPrescriptionAuditTrailService prescriptionAuditTrailService,
            IViewAndModelProvider provider)
        {
            this.navigator = navigator;
            this.clock = clock;
            this.patientSearchPresenter = patientSearchPresenter;
            this.searchInHerPresenter = searchInHerPresenter;
            this.prescriptionAuditTrailService = prescriptionAuditTrailService;
            this.provider = provider;
        }

        /// <summary>
        /// Creates an empty list and new filters; calling it again discards any earlier filter
        /// selections.
        /// </summary>
        public void Init()
        {
            Items = new ObservableCollection<PrescriptionAuditTrailViewer>();

            EventDateFilter = new PrescriptionDateFilter(clock, true, false, I18N.S101EventPeriod);
            PatientFilter = new PatientFilter(patientSearchPresenter, true, false, false, null);
            EventTypeFilter = new EventTypeFilter(true, true, new List<DefaultFilterItem>(), false);
            BrukerFilter = new BrukerFilter(searchInHerPresenter, true, false, false, I18N.S101EventUser, I18N.S101AddEventUser);
        }

        #region Actions
        public void Close()
        {
            navigator.Close(this);
        }

        /// <summary>
        /// Unpopulated date filters send null dates, and unpopulated user or patient filters send
        /// empty id lists. Ids are parsed with Guid.Parse, which throws on a non-GUID string. Event
        /// types are passed as they are, whatever the filter's IsPopulated state.
        /// </summary>
        public void ShowEvents()
        {
            var dateFilter = EventDateFilter.GetFilterInfo();
            var patientFilter = PatientFilter.GetFilterInfo();
            var eventTypeFilter = EventTypeFilter.GetFilterInfo();
            var brukerFilter = BrukerFilter.GetFilterInfo();

            // The old rows are cleared and the state is set to Loading, so the view shows progress
            // until LoadCallback runs.
            Items.Clear();
            ItemsDataProgressState = DataProgressState.Loading;
            prescriptionAuditTrailService.LoadEvents(new PrescriptionAuditInfoSearchFilterInfo
            {
                StartDate = dateFilter.IsPopulated ? dateFilter.StartDate : null,
                EndDate = dateFilter.IsPopulated ? dateFilter.EndDate : null,
                UserIds = brukerFilter.IsPopulated ? brukerFilter.Ids.Select(Guid.Parse).ToList() : new List<Guid>(),
                EventTypes = eventTypeFilter.SelectedEventTypes,
                PatientIds = patientFilter.IsPopulated ? patientFilter.Ids.Select(Guid.Parse).ToList() : new List<Guid>()
            }, LoadCallback);
        }

        /// <summary>
        /// On success, a new collection replaces Items, sorted ascending by TimeStamp, and an empty
        /// result gives OkNoData. On failure, Items stays as the cleared list and the state becomes
        /// LoadingFailed.
        /// </summary>
        public void LoadCallback(IResult<List<PrescriptionAuditInfoSearchResult>> result)
        {
            if (result.Successful)
            {
                Items = new ObservableCollection<PrescriptionAuditTrailViewer>();
                foreach (var viewer in result.Value.OrderBy(v => v.TimeStamp))
                {
                    Items.Add(new PrescriptionAuditTrailViewer(viewer, I18N, clock));
                }

                ItemsDataProgressState = Items.Any() ? DataProgressState.Ok : DataProgressState.OkNoData;
            }
            else
            {
                ItemsDataProgressState = DataProgressState.LoadingFailed;
            }
        }

        /// <summary>
        /// Does nothing without a selection. The selected viewer is passed to the service, which
        /// hands it back to the callback.
        /// </summary>
        public void ShowDetails()
        {
            if(SelectedItem != null)
            {
                prescriptionAuditTrailService.LoadAuditEventDetail(SelectedItem, LoadAuditDetailCallback);
            }
        }

        /// <summary>
        /// Navigates only when the load succeeded, returned a value and still has the selected
        /// viewer; otherwise it does nothing. The timestamp comes from the loaded record, while the
        /// patient, event and user texts come from the list row.
        /// </summary>
        private void LoadAuditDetailCallback(IResult<PrescriptionAuditInfo> result, PrescriptionAuditTrailViewer selectedEvent)
        {
            if(result.Successful && result.Value != null && selectedEvent != null)
            {
                navigator.NavigateTo<S102UndoRejectAuditDetailViewModel>(provider.For<S102UndoRejectAuditDetailViewModel>(), m =>
                {
                    m.BeforeText = FormatXml(result.Value.SourceVib);
                    m.AfterText = FormatXml(result.Value.TargetVib);
                    m.AuditTimestamp = I18N.ShortDateTime(result.Value.TimeStamp);
                    m.AuditPatient = selectedEvent.PatientName;
                    m.AuditEvent = selectedEvent.OperationDescription;
                    m.AuditUser = selectedEvent.Username;
                    m.auditEventId = result.Value.Id;
            });
            }
        }

        /// <summary>
        /// Null input returns null, because the document is never created. XDocument.ToString
        /// indents the XML but drops the declaration, so a declaration, when present, is prepended
        /// on its own line. Text that fails to parse is returned unchanged.
        /// </summary>
        private string FormatXml(string xmlString)
        {
            try
            {
                var xdoc = xmlString == null ? null : XDocument.Parse(xmlString);
                return xdoc?.Declaration == null ? xdoc?.ToString() : $"{xdoc.Declaration}\n{xdoc}";
            }
            catch (Exception)
            {
                // ignored - just return the raw xmlString
            }

            return xmlString;
        }
        #endregion

        #region observable properties
        private DataProgressState itemsdataprogressstate;
        public DataProgressState ItemsDataProgressState
        {
            get { return itemsdataprogressstate; }
            set
            {
                itemsdataprogressstate = value;
                RaisePropertyChanged(nameof(ItemsDataProgressState));
            }
        }

        private ObservableCollection<PrescriptionAuditTrailViewer> items;
        public ObservableCollection<PrescriptionAuditTrailViewer> Items
        {
            get { return items; }
            set
            {
                items = value;
                RaisePropertyChanged(nameof(Items));
            }
        }

        private PrescriptionAuditTrailViewer selecteditem;
        public PrescriptionAuditTrailViewer SelectedItem
        {
            get { return selecteditem; }
            set
            {
                selecteditem = value;
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        private PatientFilter patientfilter;
        public PatientFilter PatientFilter
        {
            get { return patientfilter; }
            set
            {
                patientfilter = value;
                RaisePropertyChanged(nameof(PatientFilter));
            }
        }

        private EventTypeFilter eventtypefilter;
        public EventTypeFilter EventTypeFilter
        {
            get { return eventtypefilter; }
            set
            {
                eventtypefilter = value;
                RaisePropertyChanged(nameof(EventTypeFilter));
            }
        }

        private BrukerFilter brukerfilter;
        public BrukerFilter BrukerFilter
        {
            get { return brukerfilter; }
            set
            {
                brukerfilter = value;
                RaisePropertyChanged(nameof(BrukerFilter));
            }
        }

        private PrescriptionDateFilter eventdatefilter;
        public PrescriptionDateFilter EventDateFilter
        {
            get { return eventdatefilter; }
            set
            {
                eventdatefilter = value;
                RaisePropertyChanged(nameof(EventDateFilter));
            }
        }

        #endregion
    }
}
