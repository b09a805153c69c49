/*
 * Drives one popup for both importing and exporting patient data. Mode sets the texts and the
 * default folder, Start passes Path to the import or export service, and a DispatcherTimer polls
 * the matching service every 2 s for a (text, running) pair until it reports that nothing is
 * running. The timer is already enabled in the constructor, so polling starts before any Start
 * call. CanStart stays false until a poll reports not running, so starting is possible only after
 * that first poll.
 */
using System;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS58)]
    public class S58ImportOrExportPatientDataViewModel : ViewModelBase<S58ImportOrExportPatientDataViewModel>, IPopupViewModel
    {
        private string title;
        private Modes mode;
        private string pathlabel;
        private string pathtooltip;
        private string startbuttontext;
        private string progresslabel;
        private string path;
        private Client.Components.DataProgressState dataprogressstate;
        private string progresstext;
        private bool canstart;
        private readonly IViewNavigator viewNavigator;
        private readonly IExportService exportService;
        private readonly IImportService importService;
        /// <summary>
        /// A DispatcherTimer raises Tick on the dispatcher thread that created it, so the tick
        /// handler can set bound properties directly.
        /// </summary>
        private readonly DispatcherTimer dispatcherTimer;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public Modes Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                RaisePropertyChanged(() => Mode);
            }
        }

        public string PathLabel
        {
            get { return pathlabel; }
            set
            {
                pathlabel = value;
                RaisePropertyChanged(() => PathLabel);
            }
        }

        public string PathTooltip
        {
            get { return pathtooltip; }
            set
            {
                pathtooltip = value;
                RaisePropertyChanged(() => PathTooltip);
            }
        }

        public string StartButtonText
        {
            get { return startbuttontext; }
            set
            {
                startbuttontext = value;
                RaisePropertyChanged(() => StartButtonText);
            }
        }

        public string ProgressLabel
        {
            get { return progresslabel; }
            set
            {
                progresslabel = value;
                RaisePropertyChanged(() => ProgressLabel);
            }
        }

        public string Path
        {
            get { return path; }
            set
            {
                path = value;
                RaisePropertyChanged(() => Path);
            }
        }

        public Components.DataProgressState DataProgressState
        {
            get { return dataprogressstate; }
            set
            {
                dataprogressstate = value;
                RaisePropertyChanged(() => DataProgressState);
            }
        }

        public string ProgressText
        {
            get { return progresstext; }
            set
            {
                progresstext = value;
                RaisePropertyChanged(() => ProgressText);
            }
        }

        public bool CanStart
        {
            get { return canstart; }
            set
            {
                canstart = value;
                RaisePropertyChanged(() => CanStart);
            }
        }

        public S58ImportOrExportPatientDataViewModel(IViewNavigator viewNavigator, IExportService exportService, IImportService importService)
        {
            this.viewNavigator = viewNavigator;
            this.importService = importService;
            this.exportService = exportService;

            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += DispatcherTimerTick;
            // Hours, minutes, seconds: a 2-second polling interval.
            dispatcherTimer.Interval = new TimeSpan(0, 0, 2);
            dispatcherTimer.IsEnabled = true;

            // Each Mode assignment also resets Path to that mode's default folder, overwriting any
            // path already entered.
            CallbackFor(x => x.Mode).Is(() =>
            {
                if (Mode == Modes.Import)
                {
                    Title = I18N.S58ImportTitle;
                    PathLabel = I18N.S58ImportPathLabel;
                    PathTooltip = I18N.S58ImportPathTooltip;
                    StartButtonText = I18N.S58ImportButtonText;
                    ProgressLabel = I18N.S58ImportProgressLabel;
                    Path = @"C:\temp\Patient Import";
                }
                else
                {
                    Title = I18N.S58ExportTitle;
                    PathLabel = I18N.S58ExportPathLabel;
                    PathTooltip = I18N.S58ExportPathTooltip;
                    StartButtonText = I18N.S58ExportButtonText;
                    ProgressLabel = I18N.S58ExportProgressLabel;
                    Path = @"C:\temp\Patient Export";
                }    
            });
        }

        private void DispatcherTimerTick(object sender, EventArgs e)
        {
            // Chooses which service to poll from the current Mode, so the poll must match the mode
            // Start used.
            if (Mode == Modes.Import)
            {
                SetCurrentProgress(importService.GetCurrentImportProgress());    
            }
            else
            {
                SetCurrentProgress(exportService.GetCurrentExportProgress());
            }
        }

        /// <summary>
        /// Item1 is optional status text, and Item2 says whether a run is in progress. Example:
        /// ("12 of 40", true) gives Loading with CanStart false and keeps the timer going; (null,
        /// false) stops the timer, sets CanStart true and LoadingFailed, and shows the
        /// not-in-progress text followed by a period.
        /// </summary>
        private void SetCurrentProgress(Tuple<string, bool> progress)
        {
            var progressText = progress.Item1;
            var importing = progress.Item2;
            if (!importing)
            {
                dispatcherTimer.Stop();
            }
            CanStart = !importing;
            DataProgressState = importing ? Components.DataProgressState.Loading : Components.DataProgressState.LoadingFailed;
            ProgressText = progressText ?? $"{I18N.S33UpdateNotInProgress}.";
        }

        /// <summary>
        /// Disables starting and shows Loading before the service call, then restarts the timer,
        /// which may have stopped after an earlier not-running poll.
        /// </summary>
        public void Start()
        {
            CanStart = false;
            DataProgressState = Components.DataProgressState.Loading;
            ProgressText = string.Empty;
            if (Mode == Modes.Import)
            {
                importService.StartImport(Path);
            }
            else
            {
                exportService.StartExport(Path);    
            }
            dispatcherTimer.Start();
        }

        public void Close()
        {
            viewNavigator.Close(this);
        }

        /// <summary>
        /// Import is the default value of a Modes field, but labels and Path are only filled once
        /// Mode is assigned.
        /// </summary>
        public enum Modes
        {
            Import,
            Export
        }
    }
}
