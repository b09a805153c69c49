/*
 * Shows and controls FEST updates: the latest downloads, a manual run with its progress, and the
 * automatic update's settings. The constructor sets defaults, starts a 2-second DispatcherTimer
 * and sends three asynchronous requests whose callbacks fill the properties. Each progress
 * callback stops the timer once nothing runs, and uses UpdateProgressState as a marker to see that
 * a run shown as active has ended. UpdateFest starts the timer again and begins a run. SaveChanges
 * checks the period and sends the settings, carrying forceFestFullUpdate back as it was loaded.
 * Close stops the timer before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// The FEST update screen (S33), in the way of the organisation update screen (S63): the latest
	/// downloads from FEST, a manual update (incremental or full) with its progress polled while it
	/// runs, and the automatic update's settings (week days, time period, update at server start).
	/// </summary>
	[HelpContext(HelpContexts.ScreenS33)]
	public class S33FestUpdateViewModel : ViewModelBase<S33FestUpdateViewModel>, IPopupViewModel
	{
		#region GUI properties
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

		private string latestfestupdatetime;
		public string LatestFestUpdateTime
		{
			get { return latestfestupdatetime; }
			set { latestfestupdatetime = value; RaisePropertyChanged(x => x.LatestFestUpdateTime); }
		}

		private string latestincrementaldownloadtime;
		public string LatestIncrementalDownloadTime
		{
			get { return latestincrementaldownloadtime; }
			set { latestincrementaldownloadtime = value; RaisePropertyChanged(x => x.LatestIncrementalDownloadTime); }
		}

		private string latestincrementalfestupdatetime;
		public string LatestIncrementalFestUpdateTime
		{
			get { return latestincrementalfestupdatetime; }
			set { latestincrementalfestupdatetime = value; RaisePropertyChanged(x => x.LatestIncrementalFestUpdateTime); }
		}

		private string progresstext;
		public string ProgressText
		{
			get { return progresstext; }
			set { progresstext = value; RaisePropertyChanged(x => x.ProgressText); }
		}

		private bool canupdatefest;
		public bool CanUpdateFest
		{
			get { return canupdatefest; }
			set { canupdatefest = value; RaisePropertyChanged(x => x.CanUpdateFest); }
		}

		private DataProgressState updateprogressstate;
		public DataProgressState UpdateProgressState
		{
			get { return updateprogressstate; }
			set { updateprogressstate = value; RaisePropertyChanged(x => x.UpdateProgressState); }
		}

		private bool isincrementalupdate;
		/// <summary>
		/// The manual update's kind: incremental, else full.
		/// </summary>
		public bool IsIncrementalUpdate
		{
			get { return isincrementalupdate; }
			set { isincrementalupdate = value; RaisePropertyChanged(x => x.IsIncrementalUpdate); }
		}

		private bool canupdateincrementally;
		/// <summary>
		/// An incremental update needs a full update made before it (the server tells whether one was).
		/// </summary>
		public bool CanUpdateIncrementally
		{
			get { return canupdateincrementally; }
			set { canupdateincrementally = value; RaisePropertyChanged(x => x.CanUpdateIncrementally); }
		}

		/// <summary>
		/// These seven are plain auto properties that raise no change notification of their own, so
		/// LoadConfigCallback raises it for each one after setting them.
		/// </summary>
		public bool Monday { get; set; }
		public bool Tuesday { get; set; }
		public bool Wednesday { get; set; }
		public bool Thursday { get; set; }
		public bool Friday { get; set; }
		public bool Saturday { get; set; }
		public bool Sunday { get; set; }

		private TimeComboboxItem updateperiodstart;
		public TimeComboboxItem UpdatePeriodStart
		{
			get { return updateperiodstart; }
			set { updateperiodstart = value; RaisePropertyChanged(x => x.UpdatePeriodStart); }
		}

		private TimeComboboxItem updateperiodend;
		public TimeComboboxItem UpdatePeriodEnd
		{
			get { return updateperiodend; }
			set { updateperiodend = value; RaisePropertyChanged(x => x.UpdatePeriodEnd); }
		}

		private IList<TimeComboboxItem> timeofdayitems;
		public IList<TimeComboboxItem> TimeOfDayItems
		{
			get { return timeofdayitems; }
			set { timeofdayitems = value; RaisePropertyChanged(x => x.TimeOfDayItems); }
		}

		private bool autoupdateonstartup;
		public bool AutoUpdateOnStartup
		{
			get { return autoupdateonstartup; }
			set { autoupdateonstartup = value; RaisePropertyChanged(x => x.AutoUpdateOnStartup); }
		}

		private int autoupdateonstartupdays;
		/// <summary>
		/// At server start an update runs when the latest one is older than this many days.
		/// </summary>
		public int AutoUpdateOnStartupDays
		{
			get { return autoupdateonstartupdays; }
			set { autoupdateonstartupdays = value; RaisePropertyChanged(x => x.AutoUpdateOnStartupDays); }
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
		private readonly IFestUpdateService festUpdateService;
		private readonly DispatcherTimer dispatcherTimer;
		/// <summary>
		/// This value has no property on the screen. It is read from the loaded configuration and
		/// written back unchanged by SaveChanges. It stays false if loading fails.
		/// </summary>
		private bool forceFestFullUpdate;

		public S33FestUpdateViewModel(IViewNavigator navigator, IFestUpdateService festUpdateService)
		{
			this.navigator = navigator;
			this.festUpdateService = festUpdateService;

			Title = I18N.S33TitleDefault;
			// The update button stays off until the first progress callback reports that no run is
			// active, or until that call fails.
			CanUpdateFest = false;
			// TimeOfDayItems must be set before LoadConfigCallback can run, because FindTime
			// searches this list.
			TimeOfDayItems = S63OrganizationUpdateViewModel.GetTimeCombo();
			UpdateProgressState = DataProgressState.Ok;

			dispatcherTimer = new DispatcherTimer();
			dispatcherTimer.Tick += DispatcherTimerTick;
			// Polls the update progress every 2 seconds until no update is running (as S63).
			dispatcherTimer.Interval = new TimeSpan(0, 0, 2);
			// The timer is enabled here so that a run already active when the screen opens is
			// followed.
			dispatcherTimer.IsEnabled = true;

			// The progress request below is also sent right away, so the first status does not
			// wait for a timer tick.
			festUpdateService.GetLatestUpdatesInfo(GetLatestUpdatesInfoCallback);
			festUpdateService.GetCurrentUpdateProgress(GetCurrentUpdateProgressCallback);
			festUpdateService.LoadConfig(LoadConfigCallback);
			// Saving is allowed at once, before the configuration has arrived. Until then the
			// settings hold their defaults: no days, null times and 0 days.
			CanSaveChanges = true;
		}

		private void LoadConfigCallback(IResult<FestUpdateConfigurationData> config)
		{
			if (config.Successful && config.Value != null)
			{
				// A null day list means that no day is selected.
				var weekDays = config.Value.WeekDays ?? new List<DayOfWeek>();
				Monday = weekDays.Contains(DayOfWeek.Monday);
				Tuesday = weekDays.Contains(DayOfWeek.Tuesday);
				Wednesday = weekDays.Contains(DayOfWeek.Wednesday);
				Thursday = weekDays.Contains(DayOfWeek.Thursday);
				Friday = weekDays.Contains(DayOfWeek.Friday);
				Saturday = weekDays.Contains(DayOfWeek.Saturday);
				Sunday = weekDays.Contains(DayOfWeek.Sunday);
				RaisePropertyChanged(x => x.Monday);
				RaisePropertyChanged(x => x.Tuesday);
				RaisePropertyChanged(x => x.Wednesday);
				RaisePropertyChanged(x => x.Thursday);
				RaisePropertyChanged(x => x.Friday);
				RaisePropertyChanged(x => x.Saturday);
				RaisePropertyChanged(x => x.Sunday);

				// Times off the hour list (stored as hh:mm) get the nearest whole hour below.
				UpdatePeriodStart = FindTime(config.Value.UpdatePeriodStartTime);
				UpdatePeriodEnd = FindTime(config.Value.UpdatePeriodEndTime);
				AutoUpdateOnStartup = config.Value.RunWhenServerStarts;
				// The cast keeps whole days only. For example, a threshold of 2.5 days shows as 2,
				// and a null threshold shows as 0.
				AutoUpdateOnStartupDays = config.Value.ServerStartThreshold.HasValue ? (int)config.Value.ServerStartThreshold.Value.TotalDays : 0;
				forceFestFullUpdate = config.Value.ForceFestFullUpdate;
			}
		}

		private void GetCurrentUpdateProgressCallback(IResult<Tuple<string, bool>> result)
		{
			if (result.Successful)
			{
				// Item1 is the server's progress message and Item2 says whether an update is
				// running.
				var message = result.Value.Item1;
				var isUpdating = result.Value.Item2;
				// An update shown as running has finished (the latest downloads were read at the start).
				var finished = !isUpdating && UpdateProgressState == DataProgressState.Loading;

				// Polling ends here, and only UpdateFest starts it again.
				if (!isUpdating) { dispatcherTimer.Stop(); }
				CanUpdateFest = !isUpdating;
				UpdateProgressState = isUpdating ? DataProgressState.Loading : DataProgressState.Ok;
				// While a run is active, the message is added after the running prefix. When idle,
				// the message is shown as it is, or the "not in progress" text with a full stop
				// when the message is null.
				ProgressText = isUpdating
					? I18N.S33FestUpdateIsRunning + message
					: message ?? string.Format("{0}.", I18N.S33UpdateNotInProgress);
				if (finished)
				{
					// A finished update shows among the latest downloads.
					festUpdateService.GetLatestUpdatesInfo(GetLatestUpdatesInfoCallback);
				}
			}
			else
			{
				// If the call fails, polling stops and the update button is turned back on so the
				// user can try again. ProgressText keeps its last value.
				dispatcherTimer.Stop();
				UpdateProgressState = DataProgressState.Ok;
				CanUpdateFest = true;
			}
		}

		/// <summary>
		/// Item1: the latest update of any kind; Item2: the latest incremental one; Item3: whether a
		/// full update has ever been made.
		/// </summary>
		private void GetLatestUpdatesInfoCallback(IResult<Tuple<FestUpdateLogItem, FestUpdateLogItem, bool>> result)
		{
			if (result.Successful)
			{
				LatestDownloadTime = DownloadTime(result.Value.Item1);
				LatestFestUpdateTime = FestTime(result.Value.Item1);
				LatestIncrementalDownloadTime = DownloadTime(result.Value.Item2);
				LatestIncrementalFestUpdateTime = FestTime(result.Value.Item2);

				// The kind is set to incremental whenever that is possible. This refresh also runs
				// after each finished update, so it resets any choice the user made.
				CanUpdateIncrementally = result.Value.Item3;
				IsIncrementalUpdate = CanUpdateIncrementally;
			}
		}

		public void UpdateFest()
		{
			CanUpdateFest = false;
			dispatcherTimer.Start();
			UpdateProgressState = DataProgressState.Loading;
			ProgressText = string.Empty;
			// The run is incremental only when it is both chosen and allowed, otherwise it is
			// full. StartUpdate gets no callback, so progress is seen only through the polling
			// started above.
			festUpdateService.StartUpdate(IsIncrementalUpdate && CanUpdateIncrementally);
		}

		public void SaveChanges()
		{
			// The message is cleared first so an earlier result or error does not stay on screen.
			SaveStatusMessage = "";
			// The period is checked only when both ends are chosen. Equal times are rejected, for
			// example 02:00 to 02:00, and so is a period that crosses midnight, such as 22:00 to
			// 02:00.
			if (UpdatePeriodStart != null && UpdatePeriodEnd != null && UpdatePeriodEnd.Time <= UpdatePeriodStart.Time)
			{
				SaveStatusMessage = I18N.S33EndPeriodMustBeAfterStartPeriod;
				return;
			}

			// The days are collected in order from Monday to Sunday.
			var weekDays = new List<DayOfWeek>();
			if (Monday) weekDays.Add(DayOfWeek.Monday);
			if (Tuesday) weekDays.Add(DayOfWeek.Tuesday);
			if (Wednesday) weekDays.Add(DayOfWeek.Wednesday);
			if (Thursday) weekDays.Add(DayOfWeek.Thursday);
			if (Friday) weekDays.Add(DayOfWeek.Friday);
			if (Saturday) weekDays.Add(DayOfWeek.Saturday);
			if (Sunday) weekDays.Add(DayOfWeek.Sunday);

			var config = new FestUpdateConfigurationData
			{
				WeekDays = weekDays,
				UpdatePeriodStartTime = UpdatePeriodStart?.Time,
				UpdatePeriodEndTime = UpdatePeriodEnd?.Time,
				RunWhenServerStarts = AutoUpdateOnStartup,
				// The server stores a threshold whenever updates run at server start.
				ServerStartThreshold = TimeSpan.FromDays(AutoUpdateOnStartupDays),
				ForceFestFullUpdate = forceFestFullUpdate
			};

			// Only success sets a message. A failed save leaves the message empty.
			festUpdateService.SaveConfig(config, result =>
			{
				if (result.Successful)
				{
					SaveStatusMessage = I18N.S33SavedSuccessfully;
				}
			});
		}

		public void Close()
		{
			// The timer is stopped first so that ticks do not keep calling the service after the
			// screen has closed.
			dispatcherTimer.Stop();
			navigator.Close(this);
		}

		private void DispatcherTimerTick(object sender, EventArgs e)
		{
			festUpdateService.GetCurrentUpdateProgress(GetCurrentUpdateProgressCallback);
		}

		/// <summary>
		/// A null item gives an empty string, for example when no incremental update has been made.
		/// Otherwise the start time is shown, with the manual suffix when the run was not
		/// automatic.
		/// </summary>
		private string DownloadTime(FestUpdateLogItem item)
		{
			// Manual runs are marked with a suffix; automatic runs show only the start time (as S63).
			return item != null ? item.StartTime + (item.IsAutomaticUpdate ? string.Empty : " (" + I18N.S33ManualUpdate + ")") : string.Empty;
		}

		private static string FestTime(FestUpdateLogItem item)
		{
			// The value is shown with its default ToString format. A missing log item or a missing
			// FEST time both give an empty string.
			return item != null && item.FestUpdateTime.HasValue ? item.FestUpdateTime.Value.ToString() : string.Empty;
		}

		private TimeComboboxItem FindTime(TimeSpan? time)
		{
			if (!time.HasValue)
			{
				return null;
			}
			// This relies on the list being sorted by time in ascending order. For example, 05:30
			// picks 05:00, and a time earlier than every item picks the first one. A null time
			// returns null and leaves the selection empty. The list must not be empty, or First
			// throws.
			return TimeOfDayItems.LastOrDefault(x => x.Time <= time.Value) ?? TimeOfDayItems.First();
		}
	}
}
