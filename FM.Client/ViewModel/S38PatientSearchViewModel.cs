using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S38;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The patient search of the report filters (S38): patients found by name or national id, of
    /// which the user picks one (or several when IsMultiSelect); patients already in the filter
    /// (DisabledIds) are shown but cannot be picked. The S38 presenter reads PatientList when the
    /// dialog closes (nothing when Cancelled).
    /// </summary>
    [HelpContext(HelpContexts.ScreenS38)]
    public class S38PatientSearchViewModel : ViewModelBase<S38PatientSearchViewModel>, IPopupViewModel
    {
        /// <summary>
        /// At most this many patients are fetched for one search.
        /// </summary>
        private const int MaxHits = 200;

        private readonly IViewNavigator navigator;
        private readonly IPatientService patientService;

        private string searchTerm;
        private ObservableCollection<SelectablePatientFilterInfoRecord> patientList;

        public S38PatientSearchViewModel(IViewNavigator navigator, IPatientService patientService)
        {
            this.navigator = navigator;
            this.patientService = patientService;
            DisabledIds = new List<Guid>();
            PatientList = new ObservableCollection<SelectablePatientFilterInfoRecord>();
            Cancelled = true;
        }

        public string Title
        {
            get { return I18N.S41PatientFilterHeading; }
        }

        public List<Guid> DisabledIds { get; set; }

        public bool IsMultiSelect { get; set; }

        public bool Cancelled { get; private set; }

        public string SearchTerm
        {
            get { return searchTerm; }
            set
            {
                searchTerm = value;
                RaisePropertyChanged(() => SearchTerm);
            }
        }

        public ObservableCollection<SelectablePatientFilterInfoRecord> PatientList
        {
            get { return patientList; }
            set
            {
                patientList = value;
                RaisePropertyChanged(() => PatientList);
            }
        }

        public ICommand SearchClick
        {
            get { return Command.Is(Search); }
        }

        public ICommand OkClick
        {
            get { return Command.Is(Ok); }
        }

        public ICommand CancelClick
        {
            get { return Command.Is(Cancel); }
        }

        /// <summary>
        /// The patients matching the search term; those already in the filter are disabled.
        /// </summary>
        public void Search()
        {
            var records = patientService.GetPatientFilterInfoRecords(SearchTerm ?? string.Empty, MaxHits);
            var rows = (records ?? Enumerable.Empty<FM.Common.ClientServerApi.DynamicReports.IPatientFilterInfoRecord>())
                .Select(SelectablePatientFilterInfoRecord.FromPatientFilterInfoRecord)
                .ToList();
            foreach (var row in rows)
            {
                row.IsDisabled = DisabledIds != null && DisabledIds.Contains(row.Id);
            }

            PatientList = new ObservableCollection<SelectablePatientFilterInfoRecord>(rows);
        }

        /// <summary>
        /// The rows the user just selected in the list are picked; with single selection the
        /// earlier pick is dropped.
        /// </summary>
        public void PatientSelection(IList addedItems)
        {
            var added = addedItems.OfType<SelectablePatientFilterInfoRecord>().Where(x => !x.IsDisabled).ToList();
            if (!added.Any())
            {
                return;
            }

            if (!IsMultiSelect)
            {
                foreach (var row in PatientList.Where(x => !added.Contains(x)))
                {
                    row.IsSelected = false;
                }

                added = added.Take(1).ToList();
            }

            foreach (var row in added)
            {
                row.IsSelected = true;
            }
        }

        public void Ok()
        {
            Cancelled = false;
            navigator.Close(this);
        }

        public void Cancel()
        {
            Cancelled = true;
            navigator.Close(this);
        }
    }
}
