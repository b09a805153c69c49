/*
 * Runs the screen that merges a secondary database from the server into the primary database named
 * in the client's connection string, in two steps: a verification run, then the merge. VerifyMerge
 * and StartMerge each clear the log and ask IDatabaseMergeService to start a job. A two-second
 * DispatcherTimer then polls the service for new log items until a batch holds a finished item. A
 * successful verification is what enables the merge. FilteredEventCollection is rebuilt from
 * EventCollection whenever items arrive or a severity filter is picked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// This dialog enables to merge a secondary database in the primary database.
    /// </summary>
    [HelpContext(183)]
    public class S83DatabaseMergerViewModel : ContextAwareViewModelBase<S83DatabaseMergerViewModel>, IPopupViewModel
    {
        private string informationtext;
        private bool canstartmerge;
        private bool canverifymerge;
        /// <summary>
        /// Full log of the current run in arrival order; it is replaced by a new list when a run
        /// starts and appended to in place by each timer tick.
        /// </summary>
        private List<DatabaseMergeLogItemWrapper> eventcollection;
        /// <summary>
        /// What the log view shows: EventCollection sorted by Time, narrowed to SelectedFilter when
        /// HasFilter is true; always replaced as a whole, never edited.
        /// </summary>
        private ObservableCollection<DatabaseMergeLogItemWrapper> filteredeventcollection;
        private string primarydatabase;
        private string patientmappingfile;
        private string usermappingfile;
        private string secondarydatabase;
        private ObservableCollection<string> secondarydatabases;
        private MergeLogSeverity selectedfilter;
        private bool hasfilter;
        private bool ismerging;
        private bool isverifying;
        private readonly IViewNavigator navigator;
        private readonly IDatabaseMergeService databaseMergeService;
        /// <summary>
        /// Polls the merge service; a tick fetches nothing while neither IsVerifying nor IsMerging
        /// is set.
        /// </summary>
        private readonly DispatcherTimer dispatcherTimer;
        private readonly IMessageBoxPresenter messageBox;

        public string InformationText
        {
            get { return informationtext; }
            set
            {
                informationtext = value;
                RaisePropertyChanged(x => x.InformationText);
            }
        }

        public bool CanStartMerge
        {
            get { return canstartmerge; }
            set
            {
                canstartmerge = value;
                RaisePropertyChanged(x => x.CanStartMerge);
            }
        }

        public bool CanVerifyMerge
        {
            get { return canverifymerge; }
            set
            {
                canverifymerge = value;
                RaisePropertyChanged(x => x.CanVerifyMerge);
            }
        }

        public List<DatabaseMergeLogItemWrapper> EventCollection
        {
            get { return eventcollection; }
            set
            {
                eventcollection = value;
                RaisePropertyChanged(x => x.EventCollection);
            }
        }

        public ObservableCollection<DatabaseMergeLogItemWrapper> FilteredEventCollection
        {
            get { return filteredeventcollection; }
            set
            {
                filteredeventcollection = value;
                RaisePropertyChanged(x => x.FilteredEventCollection);
            }
        }

        public string PrimaryDatabase
        {
            get { return primarydatabase; }
            set
            {
                primarydatabase = value;
                RaisePropertyChanged(x => x.PrimaryDatabase);
            }
        }

        public string PatientMappingFile
        {
            get { return patientmappingfile; }
            set
            {
                patientmappingfile = value;
                RaisePropertyChanged(x => x.PatientMappingFile);
            }
        }

        public string UserMappingFile
        {
            get { return usermappingfile; }
            set
            {
                usermappingfile = value;
                RaisePropertyChanged(x => x.UserMappingFile);
            }
        }

        public string SecondaryDatabase
        {
            get { return secondarydatabase; }
            set
            {
                secondarydatabase = value;
                RaisePropertyChanged(x => x.SecondaryDatabase);
            }
        }

        public ObservableCollection<string> SecondaryDatabases
        {
            get { return secondarydatabases; }
            set
            {
                secondarydatabases = value;
                RaisePropertyChanged(x => x.SecondaryDatabases);
            }
        }

        public MergeLogSeverity SelectedFilter
        {
            get { return selectedfilter; }
            set
            {
                selectedfilter = value;
                RaisePropertyChanged(x => x.SelectedFilter);
            }
        }

        public bool HasFilter
        {
            get { return hasfilter; }
            set
            {
                hasfilter = value;
                RaisePropertyChanged(x => x.HasFilter);
            }
        }

        public bool IsMerging
        {
            get { return ismerging; }
            set
            {
                ismerging = value;
                RaisePropertyChanged(x => x.IsMerging);
            }
        }

        public bool IsVerifying
        {
            get { return isverifying; }
            set
            {
                isverifying = value;
                RaisePropertyChanged(x => x.IsVerifying);
            }
        }

        public string Title
        {
            get { return I18N.S83Title; }
        }

        public S83DatabaseMergerViewModel(IViewNavigator navigator, IServerRegistryProvider serverRegistryProvider, IClock clock, 
            IGenericAdminService adminService, IDatabaseMergeService databaseMergeService, IMessageBoxPresenter messageBox)
        {
            this.navigator = navigator;
            this.databaseMergeService = databaseMergeService;
            this.messageBox = messageBox;

            // Blank lines separate the paragraphs, while messages three and four, and five and
            // six, are joined by single line breaks.
            InformationText = String.Format("{0}\n\n{1}\n\n{2}\n{3}\n\n{4}\n{5}\n\n{6}",
                                            I18N.S83InformationMessage1, I18N.S83InformationMessage2,
                                            I18N.S83InformationMessage3, I18N.S83InformationMessage4,
                                            I18N.S83InformationMessage5, I18N.S83InformationMessage6,
                                            I18N.S83InformationMessage7);

            // Seeds the log with two information entries stamped with the current clock time;
            // VerifyMerge and StartMerge discard them.
            EventCollection = new List<DatabaseMergeLogItemWrapper>
                                    {
                                        new DatabaseMergeLogItemWrapper(MergeLogSeverity.information,
                                                                        I18N.S83InformationLog1, clock.Now),
                                        new DatabaseMergeLogItemWrapper(MergeLogSeverity.information,
                                                                        I18N.S83InformationLog2, clock.Now)
                                    };
            
            FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>(
                                                        EventCollection.OrderBy(x => x.Time));

            // The patient rule rejects only null or empty, while UpdateCanVerify also rejects a
            // whitespace-only path, so such a path shows no message yet keeps verification
            // disabled.
            RuleFor(x => x.PatientMappingFile).Must(x => !String.IsNullOrEmpty(PatientMappingFile))
                                              .WithMessage(I18N.S83MustHavePatientFile);
            RuleFor(x => x.SecondaryDatabase).Must(x => SecondaryDatabase != null)
                                              .WithMessage(I18N.S83MustHaveSecondaryDatabase);

            // Changing SecondaryDatabase also clears CanStartMerge, so a verification must succeed
            // again for the newly chosen database before merging.
            CallbackFor(x => x.PatientMappingFile).Is(UpdateCanVerify);
            CallbackFor(x => x.SecondaryDatabase).Is(UpdateCanVerify)
                                                 .Is(() => CanStartMerge = false);
            CallbackFor(x => x.IsMerging).Is(UpdateCanVerify);
            CallbackFor(x => x.IsVerifying).Is(UpdateCanVerify);

            // The primary database is the Initial Catalog of the connection string: a string
            // containing Initial Catalog=Main gives Main.
            var connectionString = serverRegistryProvider.DatabaseConnectionString;
            var builder = new SqlConnectionStringBuilder {ConnectionString = connectionString};
            PrimaryDatabase = builder.InitialCatalog;
            SecondaryDatabases = new ObservableCollection<string>(adminService.GetFmDatabasesOnServer());
            // Removed from the choices so the primary cannot be picked to merge into itself;
            // string == is an exact, case-sensitive match.
            var primary = SecondaryDatabases.FirstOrDefault(x => x == PrimaryDatabase);
            if (primary != null)
                SecondaryDatabases.Remove(primary);

            // With no database left this is null, which fails the SecondaryDatabase rule and keeps
            // CanVerifyMerge false.
            SecondaryDatabase = SecondaryDatabases.FirstOrDefault();

            // Defaults point to a temp folder at the root of the system drive: for a system
            // directory of C:\Windows\System32, GetPathRoot gives C:\ and the patient file becomes
            // C:\temp\patient_map.xml.
            PatientMappingFile = Path.GetPathRoot(Environment.SystemDirectory) + "temp" +
                                   Path.DirectorySeparatorChar + "patient_map.xml";
            UserMappingFile = Path.GetPathRoot(Environment.SystemDirectory) + "temp" +
                                   Path.DirectorySeparatorChar + "user_map.xml";

            HasFilter = false;

            // IsEnabled = true starts the timer at once; a finished run or Close stops it, and the
            // next VerifyMerge or StartMerge starts it again.
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += DispatcherTimerTick;
            dispatcherTimer.Interval = new TimeSpan(0, 0, 2);
            dispatcherTimer.IsEnabled = true;

            // Assigned after every other default so their callbacks compute CanVerifyMerge from
            // the final file path and database.
            IsVerifying = false;
            IsMerging = false;
        }

        /// <summary>
        /// Verification needs a non-blank patient mapping file, a chosen secondary database and no
        /// run in progress; the user mapping file is not checked.
        /// </summary>
        private void UpdateCanVerify()
        {
            CanVerifyMerge = !String.IsNullOrWhiteSpace(PatientMappingFile) &&
                             SecondaryDatabase != null &&
                             !IsMerging && !IsVerifying;
        }

        /// <summary>
        /// value stays 0 when no merge is running, so the screen closes without asking. During a
        /// merge it closes only if ShowQuestion returns 0, matching Yes as the first button; any
        /// other answer leaves the screen open and polling.
        /// </summary>
        public void Close()
        {
            var value = 0;

            if (IsMerging)
            {
                value = messageBox.ShowQuestion(I18N.S83MergeHasStartingExitFormTitle, I18N.S83MergeHasStartingExitFormQuestion,
                                                MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(0));
            }

            if (value == 0)
            {
                dispatcherTimer.Stop();
                IsMerging = false;
                IsVerifying = false;
                navigator.Close(this);
            }
        }

        /// <summary>
        /// Repeats the input checks of CanVerifyMerge, but not the running flags, so with invalid
        /// inputs nothing happens. IsVerifying is set first to disable a second verification, and
        /// the log is cleared before the job starts so earlier entries don't mix with the new run.
        /// </summary>
        public void VerifyMerge()
        {
            if (!String.IsNullOrWhiteSpace(PatientMappingFile) && SecondaryDatabase != null)
            {
                IsVerifying = true;
                EventCollection = new List<DatabaseMergeLogItemWrapper>();
                FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>();
                // The screen has no CAVE option: the patients' CAVE records are merged with them.
                databaseMergeService.StartCheckMerging(SecondaryDatabase, PatientMappingFile, UserMappingFile, true);
                dispatcherTimer.Start();
            }
        }

        /// <summary>
        /// Same guard as VerifyMerge. CanStartMerge is cleared at once and is set again only by a
        /// later successful verification.
        /// </summary>
        public void StartMerge()
        {
            if (!String.IsNullOrWhiteSpace(PatientMappingFile) && SecondaryDatabase != null)
            {
                IsMerging = true;
                CanStartMerge = false;
                EventCollection = new List<DatabaseMergeLogItemWrapper>();
                FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>();
                databaseMergeService.StartMerging(SecondaryDatabase, PatientMappingFile, UserMappingFile, true);
                dispatcherTimer.Start();
            }
        }

        /// <summary>
        /// Asks only for items added since the previous poll, from the check or the merge depending
        /// on the flag; IsVerifying wins if both are set. A null or empty batch changes nothing, so
        /// polling simply continues.
        /// </summary>
        private void DispatcherTimerTick(object sender, EventArgs e)
        {
            IList<DatabaseMergeLogItem> databaseLogItems = null;

            if (IsVerifying)
            {
                databaseLogItems = databaseMergeService.GetIncrementalMergeCheckProgress();
            }
            else if (IsMerging)
            {
                databaseLogItems = databaseMergeService.GetIncrementalMergeProgress();
            }

            if (databaseLogItems != null && databaseLogItems.Any())
            {
                // AddRange edits the list in place without a change notification; FilterCollection
                // below is what shows the new items.
                EventCollection.AddRange(databaseLogItems.Select(databaseLogItem => 
                    new DatabaseMergeLogItemWrapper(databaseLogItem.Severity, databaseLogItem.Text, databaseLogItem.Time)).ToList());

                // The run is finished when the batch holds a finished item, and its text tells
                // success apart. CanStartMerge is computed before IsMerging is cleared: a
                // verification ending with DbMergeEndSuccess gives true, while a merge ends with
                // false because IsMerging is still set.
                var endSuccess = databaseLogItems.LastOrDefault(x => x.Severity == MergeLogSeverity.finished);
                var isFinished = endSuccess != null;
                CanStartMerge = isFinished && endSuccess.Text == I18N.DbMergeEndSuccess && !IsMerging;

                FilterCollection();

                if (isFinished)
                {
                    dispatcherTimer.Stop();
                    IsMerging = false;
                    IsVerifying = false;
                }
            }
        }

        /// <summary>
        /// Shows every item, including finished entries, which none of the three severity filters
        /// selects.
        /// </summary>
        public void AllLogs()
        {
            HasFilter = false;
            FilterCollection();
        }

        /// <summary>
        /// Each severity filter sets SelectedFilter and rebuilds the view at once; later items are
        /// filtered the same way because each tick calls FilterCollection.
        /// </summary>
        public void InformationLogs()
        {
            HasFilter = true;
            SelectedFilter = MergeLogSeverity.information;
            FilterCollection();
        }

        public void WarningLogs()
        {
            HasFilter = true;
            SelectedFilter = MergeLogSeverity.warning;
            FilterCollection();
        }

        public void ErrorLogs()
        {
            HasFilter = true;
            SelectedFilter = MergeLogSeverity.error;
            FilterCollection();
        }

        /// <summary>
        /// Rebuilds from the whole log each time; OrderBy is stable, so items with equal times keep
        /// their arrival order.
        /// </summary>
        private void FilterCollection()
        {
            if (!HasFilter)
            {
                FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>(
                                                EventCollection.OrderBy(x => x.Time));
            }
            else
            {
                FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>(
                                                EventCollection.Where(x => x.Severity == SelectedFilter).OrderBy(x => x.Time));
            }
        }
    }
}
