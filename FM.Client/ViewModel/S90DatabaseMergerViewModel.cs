/*
 * Drives a screen that merges a secondary FM database into the one named by the server connection
 * string. The user picks a secondary database and mapping files, runs a verification through the
 * merge service, and may start the real merge only after a successful verification. Both
 * operations run in the service, and a two-second dispatcher timer polls it for new log items.
 * Each batch of items is appended to EventCollection and rebuilt into the severity-filtered
 * FilteredEventCollection. IsVerifying and IsMerging mark which operation is running, and property
 * callbacks keep CanVerifyMerge in step with them and with the inputs. An end-of-operation log
 * item stops polling and decides whether CanStartMerge becomes true.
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
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS90)]
    public class S90DatabaseMergerViewModel : ContextAwareViewModelBase<S90DatabaseMergerViewModel>, IPopupViewModel
    {
        private string informationtext;
        private bool canstartmerge;
        private bool canverifymerge;
        /// <summary>
        /// Full log of the current run. It is replaced at the start of each verify or merge and
        /// appended to in place by the timer tick.
        /// </summary>
        private List<DatabaseMergeLogItemWrapper> eventcollection;
        /// <summary>
        /// Time-ordered view of eventcollection after the severity filter. It is always replaced
        /// with a new collection and never edited in place.
        /// </summary>
        private ObservableCollection<DatabaseMergeLogItemWrapper> filteredeventcollection;
        private string primarydatabase;
        private string patientmappingfile;
        private string usermappingfile;
        private string secondarydatabase;
        private ObservableCollection<string> secondarydatabases;
        /// <summary>
        /// Read by FilterCollection only while hasfilter is true.
        /// </summary>
        private MergeLogSeverity selectedfilter;
        private bool hasfilter;
        /// <summary>
        /// Exactly one of ismerging and isverifying is set by StartMerge or VerifyMerge. Both are
        /// cleared when the end item arrives or the screen closes.
        /// </summary>
        private bool ismerging;
        private bool isverifying;
        private bool shouldimportcavechecked;

        public string InformationText
        {
            get { return this.informationtext; }
            set
            {
                this.informationtext = value;
                this.RaisePropertyChanged(x => x.InformationText);
            }
        }

        public bool CanStartMerge
        {
            get { return this.canstartmerge; }
            set
            {
                this.canstartmerge = value;
                this.RaisePropertyChanged(x => x.CanStartMerge);
            }
        }

        public bool CanVerifyMerge
        {
            get { return this.canverifymerge; }
            set
            {
                this.canverifymerge = value;
                this.RaisePropertyChanged(x => x.CanVerifyMerge);
            }
        }

        public List<DatabaseMergeLogItemWrapper> EventCollection
        {
            get { return this.eventcollection;}
            set
            {
                this.eventcollection = value;
                this.RaisePropertyChanged(x => x.EventCollection);
            }
        }

        public ObservableCollection<DatabaseMergeLogItemWrapper> FilteredEventCollection
        {
            get { return this.filteredeventcollection; }

            set
            {
                this.filteredeventcollection = value;
                this.RaisePropertyChanged(x => x.FilteredEventCollection);
            }
        }

        public string PrimaryDatabase
        {
            get { return this.primarydatabase; }
            set
            {
                this.primarydatabase = value;
                this.RaisePropertyChanged(x => x.PrimaryDatabase);
            }
        }

        public string PatientMappingFile
        {
            get { return this.patientmappingfile; }
            set
            {
                this.patientmappingfile = value;
                this.RaisePropertyChanged(x => x.PatientMappingFile);
            }
        }

        public string UserMappingFile
        {
            get { return this.usermappingfile; }
            set
            {
                this.usermappingfile = value;
                this.RaisePropertyChanged(x => x.UserMappingFile);
            }
        }

        public string SecondaryDatabase
        {
            get { return this.secondarydatabase; }
            set
            {
                this.secondarydatabase = value;
                this.RaisePropertyChanged(x => x.SecondaryDatabase);
            }
        }

        public ObservableCollection<string> SecondaryDatabases
        {
            get { return this.secondarydatabases; }
            set
            {
                this.secondarydatabases = value;
                this.RaisePropertyChanged(x => x.SecondaryDatabases);
            }
        }

        public MergeLogSeverity SelectedFilter
        {
            get { return this.selectedfilter; }
            set
            {
                this.selectedfilter = value;
                this.RaisePropertyChanged(x => x.SelectedFilter);
            }
        }

        public bool HasFilter
        {
            get { return this.hasfilter; }
            set
            {
                this.hasfilter = value;
                this.RaisePropertyChanged(x => x.HasFilter);
            }
        }

        public bool IsMerging
        {
            get { return this.ismerging; }
            set
            {
                this.ismerging = value;
                this.RaisePropertyChanged(x => x.IsMerging);
            }
        }

        public bool IsVerifying
        {
            get { return this.isverifying; }
            set
            {
                this.isverifying = value;
                this.RaisePropertyChanged(x => x.IsVerifying);
            }
        }

        public bool ShouldImportCaveChecked
        {
            get { return this.shouldimportcavechecked; }
            set
            {
                this.shouldimportcavechecked = value;
                this.RaisePropertyChanged(x => x.ShouldImportCaveChecked);
            }
        }

        public string Title
        {
            get { return I18N.S90Title; }
        }

        private readonly IViewNavigator navigator;
        private readonly IDatabaseMergeService databaseMergeService;
        private readonly DispatcherTimer dispatcherTimer;
        private readonly IMessageBoxPresenter messageBox;

        public S90DatabaseMergerViewModel(IViewNavigator navigator, IServerRegistryProvider serverRegistryProvider, IClock clock, IGenericAdminService adminService, IDatabaseMergeService databaseMergeService, IMessageBoxPresenter messageBox)
        {
            this.navigator = navigator;
            this.databaseMergeService = databaseMergeService;
            this.messageBox = messageBox;

            // Joins seven localized paragraphs with blank lines, except that messages 3 and 4, and
            // messages 5 and 6, are separated by a single newline.
            this.InformationText = string.Format("{0}\n\n{1}\n\n{2}\n{3}\n\n{4}\n{5}\n\n{6}", I18N.S90InformationMessage1, I18N.S90InformationMessage2, I18N.S90InformationMessage3,
                                                                                               I18N.S90InformationMessage4, I18N.S90InformationMessage5, I18N.S90InformationMessage6,
                                                                                               I18N.S90InformationMessage7);
            // Seeds the log with two information entries stamped at construction time. They stay
            // visible until the first verify or merge clears the log.
            this.EventCollection = new List<DatabaseMergeLogItemWrapper>
                                   {
                                       new DatabaseMergeLogItemWrapper(MergeLogSeverity.Information, I18N.S90InformationLog1, clock.Now), 
                                       new DatabaseMergeLogItemWrapper(MergeLogSeverity.Information, I18N.S90InformationLog2, clock.Now)
                                   };
            this.FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>(this.EventCollection.OrderBy(x => x.Time));

            // These two rules supply validation messages. The same two input conditions also gate
            // UpdateCanVerify, VerifyMerge and StartMerge.
            this.RuleFor(x => x.PatientMappingFile).Must(x => !string.IsNullOrEmpty(this.PatientMappingFile)).WithMessage(I18N.S90MustHavePatientFile);
            this.RuleFor(x => x.SecondaryDatabase).Must(x => this.SecondaryDatabase != null).WithMessage(I18N.S90MustHaveSecondaryDatabase);
            
            this.CallbackFor(x => x.PatientMappingFile).Is(this.UpdateCanVerify);
            // Choosing another secondary database withdraws any earlier permission to merge, so a
            // new verification is needed for that database.
            this.CallbackFor(x => x.SecondaryDatabase).Is(this.UpdateCanVerify).Is(() => this.CanStartMerge = false);
            this.CallbackFor(x => x.IsMerging).Is(this.UpdateCanVerify);
            this.CallbackFor(x => x.IsVerifying).Is(this.UpdateCanVerify);

            // The primary database is the initial catalog of the configured connection string; for
            // example, a string containing Initial Catalog=X gives X.
            var connectionString = serverRegistryProvider.DatabaseConnectionString;
            var builder = new SqlConnectionStringBuilder { ConnectionString = connectionString };

            this.PrimaryDatabase = builder.InitialCatalog;
            // Every FM database on the server except the primary is offered as a merge source.
            // FirstOrDefault finds a single match, so Remove takes out only one entry with that
            // name.
            this.SecondaryDatabases = new ObservableCollection<string>(adminService.GetFmDatabasesOnServer());
            var primary = this.SecondaryDatabases.FirstOrDefault(x => x == this.PrimaryDatabase);
            if (primary != null)
            {
                this.SecondaryDatabases.Remove(primary);
            }

            // This is null when no other database exists, which keeps CanVerifyMerge false and
            // fails the secondary-database rule.
            this.SecondaryDatabase = this.SecondaryDatabases.FirstOrDefault();
            
            // The default mapping files sit in a temp folder on the root of the system drive. With
            // a system directory of C:\Windows\System32, the patient map is
            // C:\temp\patient_map.xml.
            this.PatientMappingFile = Path.GetPathRoot(Environment.SystemDirectory) + "temp" + Path.DirectorySeparatorChar + "patient_map.xml";
            this.UserMappingFile = Path.GetPathRoot(Environment.SystemDirectory) + "temp" + Path.DirectorySeparatorChar + "user_map.xml";
            
            this.HasFilter = false;

            // The timer is enabled immediately, so it ticks every two seconds from construction
            // on. Ticks while neither IsVerifying nor IsMerging is set fetch nothing.
            this.dispatcherTimer = new DispatcherTimer();
            this.dispatcherTimer.Tick += this.DispatcherTimerTick;
            this.dispatcherTimer.Interval = new TimeSpan(0, 0, 2);
            this.dispatcherTimer.IsEnabled = true;

            // Both flags are assigned after all inputs, and each has a callback registered above
            // to run UpdateCanVerify.
            this.IsVerifying = false;
            this.IsMerging = false;
        }

        /// <summary>
        /// Verification is allowed only with a non-blank patient mapping file, a chosen secondary
        /// database and no operation in progress. The user mapping file is not checked.
        /// </summary>
        private void UpdateCanVerify()
        {
            this.CanVerifyMerge = !string.IsNullOrWhiteSpace(this.PatientMappingFile) && this.SecondaryDatabase != null && !this.IsMerging && !this.IsVerifying;
        }

        public void Close()
        {
            var decision = 0;

            if (this.IsMerging)
            {
                decision = this.messageBox.ShowQuestion(I18N.S90MergeHasStartingExitFormTitle, I18N.S90MergeHasStartingExitFormQuestion,
                    VALMEBEX.Client.Framework.MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(0));
            }
            // A decision of 0 means the first button, Yes. When no merge is running it stays 0, so
            // the screen closes without asking. Answering No leaves the screen open and polling
            // unchanged.
            if (decision == 0)
            {
                // Stopping the timer ends polling, and clearing the flags means no later tick
                // would fetch progress.
                this.dispatcherTimer.Stop();

                this.IsMerging = false;
                this.IsVerifying = false;
                this.navigator.Close(this);
            }
        }

        public void VerifyMerge()
        {
            // Checks the same inputs as UpdateCanVerify, but not whether an operation is already
            // running.
            if (!string.IsNullOrWhiteSpace(this.PatientMappingFile) && this.SecondaryDatabase != null)
            {
                // IsVerifying is set before the timer starts so that every tick polls check
                // progress. Replacing both collections drops the previous run's log.
                this.IsVerifying = true;
                this.EventCollection = new List<DatabaseMergeLogItemWrapper>();
                this.FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>();

                this.databaseMergeService.StartCheckMerging(this.SecondaryDatabase, this.PatientMappingFile, this.UserMappingFile, this.ShouldImportCaveChecked);

                this.dispatcherTimer.Start();
            }
        }

        public void StartMerge()
        {
            if (!string.IsNullOrWhiteSpace(this.PatientMappingFile) && this.SecondaryDatabase != null)
            {
                this.IsMerging = true;
                // Merge permission is consumed here; only another successful verification can set
                // it again.
                this.CanStartMerge = false;
                this.EventCollection = new List<DatabaseMergeLogItemWrapper>();
                this.FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>();

                this.databaseMergeService.StartMerging(this.SecondaryDatabase, this.PatientMappingFile, this.UserMappingFile, this.ShouldImportCaveChecked);

                this.dispatcherTimer.Start();
            }
        }

        private void DispatcherTimerTick(object sender, EventArgs e)
        {
            IList<DatabaseMergeLogItem> logs = null;

            // IsVerifying takes precedence if both flags are set. With neither set, logs stays
            // null and the tick does nothing.
            if (this.IsVerifying)
            {
                logs = this.databaseMergeService.GetIncrementalMergeCheckProgress();
            }
            else if (this.IsMerging)
            {
                logs = this.databaseMergeService.GetIncrementalMergeProgress();
            }

            if (logs != null && logs.Any())
            {
                // Items are appended to the existing list without calling the EventCollection
                // setter, so only the FilteredEventCollection replacement below announces them.
                // Any new batch also withdraws merge permission until an end item decides it
                // again.
                this.EventCollection.AddRange(logs.Select(databaseLogItem => new DatabaseMergeLogItemWrapper(databaseLogItem.Severity, databaseLogItem.Text, databaseLogItem.Time)).ToList());
                this.CanStartMerge = false;

                // Only this batch is searched for the end item, and the last one found supplies
                // the result text.
                var endLogItem = logs.LastOrDefault(x => x.Severity == MergeLogSeverity.EndOfOperation);

                var mergeReachedEnd = endLogItem != null;               

                var decision = true;
                
                // The view is rebuilt before the end handling, so the final items are visible when
                // the conflict question appears.
                this.FilterCollection();

                if (mergeReachedEnd)
                {
                    this.dispatcherTimer.Stop();
                    // Captured before IsMerging is cleared, because CanStartMerge must tell a
                    // finished merge apart from a finished verification.
                    var wasMerging = this.IsMerging;
                    this.IsMerging = false;

                    // IsVerifying is still true here because it is cleared only afterwards. The
                    // conflict search covers the whole accumulated log, not just this batch. No is
                    // the default button, so decision becomes true only when the user answers Yes.
                    if (this.IsVerifying && this.EventCollection.Any(x => x.Severity == MergeLogSeverity.PossibleTriggerLinkingConflicts))
                    {
                        decision = this.messageBox.ShowQuestion(I18N.S90PossibleTriggerLinkConflictTitle,
                                                        I18N.S90PossibleTriggerLinkConflictQuestion,
                                                        VALMEBEX.Client.Framework.MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(1)) == 0;
                    }

                    this.IsVerifying = false;

                    // This is true only after a verification whose end text equals the success
                    // message and whose conflicts, if any, were accepted. For example, a
                    // successful verification with one conflict answered No gives false, and a
                    // finished merge always gives false.
                    this.CanStartMerge = (endLogItem.Text == I18N.DbMergeEndSuccess && !wasMerging) && decision;
                }
            }
        }

        /// <summary>
        /// Each filter action sets HasFilter, and for the severity filters also SelectedFilter,
        /// before rebuilding, since FilterCollection reads both.
        /// </summary>
        public void AllLogs()
        {
            this.HasFilter = false;
            this.FilterCollection();
        }

        public void InformationLogs()
        {
            this.HasFilter = true;
            this.SelectedFilter = MergeLogSeverity.Information;
            this.FilterCollection();
        }

        public void WarningLogs()
        {
            this.HasFilter = true;
            this.SelectedFilter = MergeLogSeverity.Warning;
            this.FilterCollection();
        }

        public void ErrorLogs()
        {
            this.HasFilter = true;
            this.SelectedFilter = MergeLogSeverity.Error;
            this.FilterCollection();
        }

        private void FilterCollection()
        {
            if (!this.HasFilter)
            {
                this.FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>(this.EventCollection.OrderBy(x => x.Time));
            }
            else
            {
                // The Warning filter also shows possible trigger-linking conflicts, while other
                // filters match one severity exactly. As a result, end-of-operation items appear
                // only in the unfiltered view.
                this.FilteredEventCollection = new ObservableCollection<DatabaseMergeLogItemWrapper>(
                        this.EventCollection.Where(x => this.SelectedFilter != MergeLogSeverity.Warning ? x.Severity == this.SelectedFilter : x.Severity == this.SelectedFilter || x.Severity == MergeLogSeverity.PossibleTriggerLinkingConflicts)
                            .OrderBy(x => x.Time));
            }
        }
    }
}
