/*
 * Backs a popup that lists the two most recent organization hierarchy updates, starts a manual
 * update and edits the automatic update schedule. The constructor sets defaults, enables a polling
 * timer and sends three asynchronous service requests whose callbacks fill the bound properties.
 * The timer tick and UpdateOrganization share one progress callback: that callback stops the timer
 * when the service reports no update running or the call fails, and UpdateOrganization starts it
 * again. The schedule is stored as a whole hour and shown through the hourly items built by
 * GetTimeCombo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Threading;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
	[HelpContext(HelpContexts.ScreenS63)]
	public class S63OrganizationUpdateViewModel : ViewModelBase<S63OrganizationUpdateViewModel>, IPopupViewModel
	{
		#region GUI properties
		/// <summary>
		/// Every setter below raises a change notification on each set, even when the value is
		/// unchanged, so bound view elements always refresh.
		/// </summary>
		private string title;
		public string Title
		{
			get { return title; }
			set { title = value; RaisePropertyChanged(x => x.Title); }
		}

		private string latestdownloadtime;
		public string LatestDownloadTime
		{
			get { return latestdownloadtime; }
			set { latestdownloadtime = value; RaisePropertyChanged(x => x.LatestDownloadTime); }
		}

		private string secondlatestdownloadtime;
		public string SecondLatestDownloadTime
		{
			get { return secondlatestdownloadtime; }
			set { secondlatestdownloadtime = value; RaisePropertyChanged(x => x.SecondLatestDownloadTime); }
		}

		private string latestfestupdatetime;
		public string LatestFestUpdateTime
		{
			get { return latestfestupdatetime; }
			set { latestfestupdatetime = value; RaisePropertyChanged(x => x.LatestFestUpdateTime); }
		}

		private string secondlatestfestupdatetime;
		public string SecondLatestFestUpdateTime
		{
			get { return secondlatestfestupdatetime; }
			set { secondlatestfestupdatetime = value; RaisePropertyChanged(x => x.SecondLatestFestUpdateTime); }
		}
		
		private string progresstext;
		public string ProgressText
		{
			get { return progresstext; }
			set { progresstext = value; RaisePropertyChanged(x => x.ProgressText); }
		}

		/// <summary>
		/// Stays false from construction until a progress answer reports no running update or the
		/// progress call fails.
		/// </summary>
		private bool canupdateorganization;
		public bool CanUpdateOrganization
		{
			get { return canupdateorganization; }
			set { canupdateorganization = value; RaisePropertyChanged(x => x.CanUpdateOrganization); }
		}

		private DataProgressState updateprogressstate;
		public DataProgressState UpdateProgressState
		{
			get { return updateprogressstate; }
			set { updateprogressstate = value; RaisePropertyChanged(x => x.UpdateProgressState); }
		}

		private bool isautoupdateenabled;
		public bool IsAutoUpdateEnabled
		{
			get { return isautoupdateenabled; }
			set { isautoupdateenabled = value; RaisePropertyChanged(x => x.IsAutoUpdateEnabled); }
		}

		/// <summary>
		/// Null until the configuration arrives; SaveChanges does nothing while it is null.
		/// </summary>
		private TimeComboboxItem autoupdatetimeofday;
		public TimeComboboxItem AutoUpdateTimeOfDay
		{
			get { return autoupdatetimeofday; }
			set { autoupdatetimeofday = value; RaisePropertyChanged(x => x.AutoUpdateTimeOfDay); }
		}

		private IList<TimeComboboxItem> autoupdatetimeofdayitems;
		public IList<TimeComboboxItem> AutoUpdateTimeOfDayItems
		{
			get { return autoupdatetimeofdayitems; }
			set { autoupdatetimeofdayitems = value; RaisePropertyChanged(x => x.AutoUpdateTimeOfDayItems); }
		}

		private bool cansavechanges;
		public bool CanSaveChanges
		{
			get { return cansavechanges; }
			set { cansavechanges = value; RaisePropertyChanged(x => x.CanSaveChanges); }
		}

		private string savestatusmessage;
		public string SaveStatusMessage
		{
			get { return savestatusmessage; }
			set { savestatusmessage = value; RaisePropertyChanged(x => x.SaveStatusMessage); }
		}
		#endregion

		private readonly IViewNavigator navigator;
		private readonly IOrganizationUpdateService organizationUpdateService;
        /// <summary>
        /// Shared by the constructor, UpdateOrganization and the progress callback, which start and
        /// stop it.
        /// </summary>
        private readonly DispatcherTimer dispatcherTimer;

		public S63OrganizationUpdateViewModel(IViewNavigator navigator, IOrganizationUpdateService organizationUpdateService)
		{
			this.navigator = navigator;
			this.organizationUpdateService = organizationUpdateService;

            Title = I18N.S63TitleDefault;
            CanUpdateOrganization = false;
			AutoUpdateTimeOfDayItems = GetTimeCombo();
            UpdateProgressState = DataProgressState.Ok;

            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += DispatcherTimerTick;
            // Polls the update progress every 2 seconds until an answer says no update is running
            // or the call fails.
            dispatcherTimer.Interval = new TimeSpan(0, 0, 2);
            // Enabling starts the timer at once; the first tick comes after two seconds, so
            // progress is also requested directly below.
            dispatcherTimer.IsEnabled = true;

            // These three calls are asynchronous, and their callbacks fill in the fields as each
            // one answers.
            organizationUpdateService.GetLatestUpdatesInfo(navigator.CurrentContext.ResponsibleInstitution.InstitutionId, GetLatestUpdatesInfoCallback);
            organizationUpdateService.GetCurrentUpdateProgress(GetCurrentUpdateProgressCallback);
            organizationUpdateService.LoadConfig(LoadConfigCallback);
            // Saving is allowed before the configuration has loaded, but SaveChanges returns early
            // until a time of day is selected.
            CanSaveChanges = true;
		}

    	private void LoadConfigCallback(IResult<OrganizationUpdateConfigurationData> config)
		{
			if (config.Successful && config.Value!=null)
			{
				TimeSpan updateTimeOfDay;
				// The stored value is a whole hour, so it must match one of the 0–23 entries from
				// GetTimeCombo. First throws if it doesn't.
				updateTimeOfDay = new TimeSpan(config.Value.UpdateTimeOfDay, 0,0);
				AutoUpdateTimeOfDay = AutoUpdateTimeOfDayItems.First(x => x.Time.Equals(updateTimeOfDay));
				IsAutoUpdateEnabled = config.Value.IsScheduleEnabled;
			}
    	}

		private void GetCurrentUpdateProgressCallback(IResult<Tuple<string, bool>> result)
		{
			if (result.Successful)
			{
				// Item1 carries the progress message and Item2 whether an update is running.
				var message = result.Value.Item1;
				var isUpdating = result.Value.Item2;

				// Polling stops when the update finishes; it is restarted only by
				// UpdateOrganization.
				if (!isUpdating) { dispatcherTimer.Stop(); }
				CanUpdateOrganization = !isUpdating;
				UpdateProgressState = isUpdating ? DataProgressState.Loading : DataProgressState.Ok;
				// A null message falls back to the not-in-progress text followed by a period.
				ProgressText = message ?? string.Format("{0}.", I18N.S33UpdateNotInProgress);
			}
			else
			{
				// On failure polling ends and the button is enabled again so the user can retry;
				// ProgressText keeps its last value.
				dispatcherTimer.Stop();
				UpdateProgressState = DataProgressState.Ok;
				CanUpdateOrganization = true;
			}
		}

		private void GetLatestUpdatesInfoCallback(IResult<Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem>> result)
		{
			// A failed call leaves all four time properties as they were.
			if (result.Successful)
			{
				var lastUpdate = result.Value.Item1;
				// Manual runs are marked with a suffix; automatic runs show only the start time.
				LatestDownloadTime = lastUpdate != null ? lastUpdate.StartTime + (lastUpdate.IsAutomaticUpdate ? string.Empty : " (" + I18N.S33ManualUpdate + ")") : string.Empty;
				// The fest variants show the bare start time. A missing log entry gives empty
				// strings, so with only one logged update the second-latest fields stay empty.
				LatestFestUpdateTime = lastUpdate != null ? lastUpdate.StartTime.ToString() : string.Empty;

				var secondLastUpdate = result.Value.Item2;
				SecondLatestDownloadTime = secondLastUpdate != null ? secondLastUpdate.StartTime + (secondLastUpdate.IsAutomaticUpdate ? string.Empty : " (" + I18N.S33ManualUpdate + ")") : string.Empty;
				SecondLatestFestUpdateTime = secondLastUpdate != null ? secondLastUpdate.StartTime.ToString() : string.Empty;
			}
		}

		public void UpdateOrganization()
		{
			// The button is disabled and polling starts before the request is sent, so progress is
			// shown while the service runs the update.
			CanUpdateOrganization = false;
            dispatcherTimer.Start();
            UpdateProgressState = DataProgressState.Loading;
            ProgressText = string.Empty;
            // No callback is passed here, so the outcome of the start request is seen only through
            // the polling callback. This call uses RshId, while the latest-updates request uses
            // InstitutionId.
            organizationUpdateService.StartUpdate(navigator.CurrentContext.ResponsibleInstitution.RshId);
		}

		public void SaveChanges()
		{
			// Cleared first so an earlier success message disappears even when the save is
			// skipped.
			SaveStatusMessage = "";
			if (AutoUpdateTimeOfDay == null)
			{
				return;
			}
			var config = new OrganizationUpdateConfigurationData
			{
				IsScheduleEnabled = IsAutoUpdateEnabled,
				UpdateTimeOfDay = AutoUpdateTimeOfDay.Time.Hours
			};

			// The status message is set only on success; a failure leaves it empty.
			organizationUpdateService.SaveConfig(config, result =>
            {
                if (result.Successful)
                {
                    SaveStatusMessage = I18N.S33SavedSuccessfully;
                }
            });
		}

        public void Close()
		{
            // The navigator closes this popup; the timer is not stopped here.
            navigator.Close(this);
		}

        private void DispatcherTimerTick(object sender, EventArgs e)
        {
            // Each tick sends a new progress request without waiting for the previous answer, so
            // answers can arrive in any order.
            organizationUpdateService.GetCurrentUpdateProgress(GetCurrentUpdateProgressCallback);
        }

		internal static IList<TimeComboboxItem> GetTimeCombo()
		{
			var timeList = new List<TimeComboboxItem>();
			// Runs for hours 0 to 23, giving 24 entries.
			for (int i = 0; i < 24; i++)
			{
				var timeOfDay = new TimeSpan(i, 0, 0);
				// One entry per hour, from 00:00 to 23:00.
				timeList.Add(new TimeComboboxItem(timeOfDay.ToString(@"hh\:mm"), timeOfDay));
			}
			return timeList;
		}
	}
}
