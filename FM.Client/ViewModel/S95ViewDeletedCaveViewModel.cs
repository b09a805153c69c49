/*
 * A screen for looking up patients and listing their deleted cave entries. Search runs
 * SearchForPatients under a progress dialog, filling Patients sorted by name. Changing
 * SelectedPatient triggers a callback that runs GetDeletedCave under another progress dialog. That
 * method loads the patient's deleted entries, fetches the users who deleted them in one call and
 * stores those users in deletedByUsers. GetUserName then reads that field while each ListItem row
 * is built. Each load reports its progress through its own DataProgressState property. On failure
 * it sets LoadingFailed and rethrows the exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS95)]
    public class S95ViewDeletedCaveViewModel : ContextAwareViewModelBase<S95ViewDeletedCaveViewModel>
    {
        private string searchstring;
        private ObservableCollection<PatientItem> patients;
        private PatientItem selectedpatient;
        private bool cansearch;
        private ObservableCollection<ListItem> caves;
        private DataProgressState cavedataprogressstate;
        private DataProgressState patientsdataprogressstate;
        
        private readonly IViewNavigator navigator;
        private readonly IPatientService patientService;
        private readonly ICaveService caveService;
        private readonly IUserService userService;
        private readonly IS60ProgressPresenter progressPresenter;
        /// <summary>
        /// Starts empty so GetUserName returns empty names before any load. Each GetDeletedCave
        /// call replaces it with the users for the current patient only.
        /// </summary>
        private IList<User> deletedByUsers = new List<User>();

        public string SearchString
        {
            get { return searchstring; }
            set
            {
                searchstring = value;
                RaisePropertyChanged("SearchString");
            }
        }

        public ObservableCollection<PatientItem> Patients
        {
            get { return patients; }
            set
            {
                patients = value;
                RaisePropertyChanged("Patients");
            }
        }

        public PatientItem SelectedPatient
        {
            get { return selectedpatient; }
            set
            {
                selectedpatient = value;
                RaisePropertyChanged("SelectedPatient");
            }
        }

        public bool CanSearch
        {
            get { return cansearch; }
            set
            {
                cansearch = value;
                RaisePropertyChanged("CanSearch");
            }
        }

        public ObservableCollection<ListItem> Caves
        {
            get { return caves; }
            set
            {
                caves = value;
                RaisePropertyChanged("Caves");
            }
        }

        public DataProgressState CaveDataProgressState
        {
            get { return cavedataprogressstate; }
            set
            {
                cavedataprogressstate = value;
                RaisePropertyChanged("CaveDataProgressState");
            }
        }

        public DataProgressState PatientsDataProgressState
        {
            get { return patientsdataprogressstate; }
            set
            {
                patientsdataprogressstate = value;
                RaisePropertyChanged("PatientsDataProgressState");
            }
        }

        public S95ViewDeletedCaveViewModel(IViewNavigator navigator, IPatientService patientService,
            ICaveService caveService, IUserService userService, IS60ProgressPresenter progressPresenter)
        {
            this.navigator = navigator;
            this.patientService = patientService;
            this.caveService = caveService;
            this.userService = userService;
            this.progressPresenter = progressPresenter;

            Patients = new ObservableCollection<PatientItem>();
            Caves = new ObservableCollection<ListItem>();

            // Searching becomes possible once the text has at least one character; an empty string
            // gives false.
            this.CallbackFor(x => x.SearchString).Is(() => CanSearch = SearchString.Length >= 1);
            // Every change of SelectedPatient, including to null, reloads the cave list
            // synchronously behind a progress dialog.
            this.CallbackFor(o => o.SelectedPatient).Is(() => progressPresenter.ShowProgressDialogAndRunSync(I18N.S95LoadingCave, false, () => GetDeletedCave(SelectedPatient)));
        }

        private void GetDeletedCave(PatientItem patient)
        {
            CaveDataProgressState = DataProgressState.Loading;
            try
            {
                // Cleared first so a previous patient's entries never remain, even when the new
                // selection is null or the load throws.
                Caves.Clear();

                if (patient == null)
                {
                    CaveDataProgressState = DataProgressState.OkNoData;
                    return;
                }

                var caveItems = caveService.LoadDeletedCave(patient.Id);
                // Only entries with a deleting user contribute ids. Distinct means, for example,
                // that three entries deleted by two users send two ids in a single lookup.
                var deletedByIds = caveItems.Where(x => x.DeletedByUserId.HasValue).Select(x => x.DeletedByUserId.Value).Distinct().ToList();
                deletedByUsers = userService.GetUsersByIds(deletedByIds);

                // This must come after deletedByUsers is set, because GetUserName reads that
                // field. Rows appear newest registration first.
                caveItems.OrderByDescending(x => x.RegistrationDate).ToList().ForEach(x => Caves.Add(new ListItem(x, GetUserName(x.DeletedByUserId), I18N)));
                CaveDataProgressState = Caves.Any() ? DataProgressState.Ok : DataProgressState.OkNoData;
            }
            catch
            {
                // Marks the failure for the view before rethrowing, so the error still reaches the
                // caller.
                CaveDataProgressState = DataProgressState.LoadingFailed;
                throw;
            }
        }

        /// <summary>
        /// Returns an empty name when there is no user id or when the lookup did not return a
        /// matching user.
        /// </summary>
        private string GetUserName(Guid? userId)
        {
            if (!userId.HasValue)
                return string.Empty;

            var user = deletedByUsers.FirstOrDefault(x => x.Id == userId);
            return user != null ? user.FullName : string.Empty;
        }

        public void Close()
        {
            navigator.Close(this);
        }

        public string Title
        {
            get { return I18N.S95Title; }
        }

        public void Search()
        {
            progressPresenter.ShowProgressDialogAndRunSync(I18N.S95LoadingPatients, false, SearchForPatients);
        }

        /// <summary>
        /// Clearing SelectedPatient first fires the selection callback with null. That empties
        /// Caves and sets its state to OkNoData before the new results arrive.
        /// </summary>
        private void SearchForPatients()
        {
            PatientsDataProgressState = DataProgressState.Loading;
            try
            {
                SelectedPatient = null;
                Patients.Clear();
                // The search text and 50 are passed to the service as they stand; the results are
                // sorted by full name here.
                IList<PatientItem> patients = patientService.GetPatients(SearchString, 50);

                patients.OrderBy(x => x.FullName).ToList().ForEach(x => Patients.Add(x));
                // With exactly one match that patient is selected automatically, which immediately
                // triggers loading its deleted entries. With zero or several matches nothing is
                // selected.
                SelectedPatient = Patients.Count == 1 ? Patients.First() : null;
                PatientsDataProgressState = Patients.Any() ? DataProgressState.Ok : DataProgressState.OkNoData;
            }
            catch
            {
                PatientsDataProgressState = DataProgressState.LoadingFailed;
                throw;
            }
        }

        /// <summary>
        /// A display row built from one deleted cave entry. Every missing part becomes an empty
        /// string or is left out, so the row never holds a null taken from the entry.
        /// </summary>
        public class ListItem
        {
            public string DeletionReason { get; set; }
            public string DeletedBy { get; set; }
            public string DeletedTime { get; set; }
            public string Prescriber { get; set; }
            public string CaveInfo { get; set; }

            public ListItem(CaveInfo item, string deletedBy, I18NProperties i18N)
            {
                Prescriber = item.RegisteredBy != null ? item.RegisteredBy.FullName : string.Empty;
                DeletedTime = i18N.ShortDateTime(item.UpdatedTimestamp);
                DeletionReason = item.DeletedForReason != null ? item.DeletedForReason.DN : string.Empty;
                DeletedBy = deletedBy;
                // When Name is blank, the row falls back to the ATC value and display name joined
                // by "-". For example, V "X1" and DN "Y" give "X1-Y", and a reaction with DN "R"
                // then makes it "X1-Y, R". With no ATC either, it starts empty, so an appended
                // part begins with ", ".
                CaveInfo = !string.IsNullOrWhiteSpace(item.Name) ? item.Name : (item.ATC != null ? item.ATC.V + "-" + item.ATC.DN : string.Empty);
                if (item.Reaksjon != null)
                {
                    CaveInfo += string.Format(", {0}", item.Reaksjon.DN);
                }
                if (item.Seriousness != null)
                {
                    CaveInfo += string.Format(", {0}", item.Seriousness.DN);
                }

            }
        }
    }
}
