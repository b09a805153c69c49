/*
 * Serves the FEST update screens and the scheduler: it starts manual updates and reads progress
 * and log summaries through the task manager, and it reads and writes the update schedule held in
 * server configuration. LoadConfiguration turns the stored settings into a schedule configuration
 * and falls back to a Saturday schedule when no week days are stored. SaveConfig picks a new
 * random update time inside the chosen period, writes every setting as a "FestUpdate.*" string
 * property and then notifies listeners. The default time is drawn once per handler instance, so
 * repeated LoadConfiguration calls agree with each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALMEBEX.Common;
using FM.Common;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;
using VALMEBEX.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Admin;
using FM.Common.Framework;
using VALMEBEX.Common.Utilities;
using FM.Common.Utilities;
using FM.Core.AppServer;
using FM.Core.Framework.ScheduleManager;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.FestUpdates
{
	public class FestUpdateHandler : IFestUpdateHandler
	{
		private readonly IFestUpdateTaskManager festUpdateTaskManager;
		private readonly IUserInformation userInformation;
		private readonly IServerConfigurationRepository serverConfigurationRepository;
		private readonly IConfigurationChangeNotifier configurationChangeNotifier;
		private readonly IClock clock;
		private readonly IServerConfiguration serverConfig;

		//Default full update every saturday at a random time between 01 and 06 in the morning.
		private static readonly IList<DayOfWeek> DefaultDaysOfWeek = new List<DayOfWeek>{DayOfWeek.Saturday};
		private static readonly TimeSpan DefaultUpdatePeriodStartTime = TimeSpan.FromHours(1);
		private static readonly TimeSpan DefaultUpdatePeriodEndTime = TimeSpan.FromHours(6);
		/// <summary>
		/// Drawn once, when the instance is created, from the 01:00 to 06:00 window, so the default
		/// time stays the same for the lifetime of this handler.
		/// </summary>
		private readonly TimeSpan defaultUpdateTimeOfDay = TimeConversions.RandomizeUpdateTime(DefaultUpdatePeriodStartTime, DefaultUpdatePeriodEndTime).Value;

		public FestUpdateHandler(IFestUpdateTaskManager festUpdateTaskManager, IUserInformation userInformation, IServerConfigurationRepository serverConfigurationRepository, IConfigurationChangeNotifier configurationChangeNotifier, IClock clock, IServerConfiguration serverConfig)
		{
			this.festUpdateTaskManager = festUpdateTaskManager;
			this.clock = clock;
			this.serverConfig = serverConfig;
			this.configurationChangeNotifier = configurationChangeNotifier;
			this.userInformation = userInformation;
			this.serverConfigurationRepository = serverConfigurationRepository;
			this.configurationChangeNotifier = configurationChangeNotifier;
			this.clock = clock;
		}

		/// <summary>
		/// The tuple holds the latest update, the latest incremental update and whether any full
		/// update has been made, in that order, as built by the task manager.
		/// </summary>
		public Tuple<FestUpdateLogItem, FestUpdateLogItem, bool> GetLatestUpdatesInfo()
		{
			return this.festUpdateTaskManager.GetLatestUpdatesInfo();
		}

		/// <summary>
		/// Manual start: the current user is recorded and IsAutomaticUpdate is always false.
		/// </summary>
		public void StartUpdate(bool incrementalUpdate)
		{
		    festUpdateTaskManager.Start(new FestUpdateTaskParameter() {
		        UserId = userInformation.UserId,
		        IsAutomaticUpdate = false,
		        IsIncrementalUpdate = incrementalUpdate
		    });
		}

	    /// <summary>
	    /// Item1 is the progress text and Item2 is the flag the task manager reads as "running".
	    /// </summary>
	    public Tuple<string,bool> GetCurrentUpdateProgress()
	    {
	        return festUpdateTaskManager.GetProgress();
	    }

		/// <summary>
		/// Returns the stored values exactly as they are, with no defaults applied, unlike
		/// LoadConfiguration.
		/// </summary>
		public FestUpdateConfigurationData LoadConfigurationData()
		{
			return new FestUpdateConfigurationData
			{
				WeekDays = this.serverConfig.FestUpdateWeekDays, 
				UpdatePeriodStartTime = this.serverConfig.FestUpdatePeriodStartTime,
				UpdatePeriodEndTime = this.serverConfig.FestUpdatePeriodEndTime,
				UpdateTimeOfDay = this.serverConfig.FestUpdateTime,
				RunWhenServerStarts = this.serverConfig.FestUpdateWhenServerStarts,
				ServerStartThreshold = this.serverConfig.FestUpdateServerStartThreshold,
				ForceFestFullUpdate = this.serverConfig.FestForceFullUpdate,
			};
		}

		public FM.Core.Framework.ScheduleManager.FixedTimeScheduleConfiguration LoadConfiguration()
		{
			// A null or empty week-day list switches both the days and the time to the defaults,
			// so a stored time is ignored when no days are stored.
			bool usesDefaultSchedule = this.serverConfig.FestUpdateWeekDays == null || !this.serverConfig.FestUpdateWeekDays.Any();

			// While an update is running, LastUpdate is the current clock time rather than the
			// start time of the latest successful log, and it is null if there is no successful
			// log.
			return new FM.Core.Framework.ScheduleManager.FixedTimeScheduleConfiguration
		    {
			    WeekDays = usesDefaultSchedule ? DefaultDaysOfWeek : this.serverConfig.FestUpdateWeekDays,
			    UpdateTimeOfDay = usesDefaultSchedule ? this.defaultUpdateTimeOfDay : this.serverConfig.FestUpdateTime,
                RunWhenServerStarts = this.serverConfig.FestUpdateWhenServerStarts,
                ServerStartThreshold = this.serverConfig.FestUpdateServerStartThreshold,
                LastUpdate = this.festUpdateTaskManager.IsRunning() ? (DateTime?) this.clock.Now : this.festUpdateTaskManager.LatestSuccesfulUpdateTime()
		    };
		}

		public FestUpdateConfigurationData SaveConfig(FestUpdateConfigurationData configurationData)
		{
		    // Any update time sent by the caller is replaced by a random time inside the period,
		    // and the object returned to the caller carries that new time.
		    configurationData.UpdateTimeOfDay = TimeConversions.RandomizeUpdateTime(configurationData.UpdatePeriodStartTime,configurationData.UpdatePeriodEndTime);
		    var properties = new Dictionary<string,string>();
		    // A null time produces no key in the dictionary; times are written as hours and
		    // minutes, for example 01:30 becomes "01:30".
		    if (configurationData.UpdatePeriodStartTime.HasValue) {
		        properties.Add("FestUpdate.PeriodStartTime", configurationData.UpdatePeriodStartTime.Value.ToString(@"hh\:mm"));
		    }
		    if (configurationData.UpdatePeriodEndTime.HasValue)
		    {
		        properties.Add("FestUpdate.PeriodEndTime", configurationData.UpdatePeriodEndTime.Value.ToString(@"hh\:mm"));
		    }
		    if (configurationData.UpdateTimeOfDay.HasValue) {
		        properties.Add("FestUpdate.Time", configurationData.UpdateTimeOfDay.Value.ToString(@"hh\:mm"));
		    }
		    if (configurationData.RunWhenServerStarts) {
		        properties.Add("FestUpdate.WhenServerStarts", "1");
		        // Precondition: ServerStartThreshold must have a value when RunWhenServerStarts is
		        // true, otherwise .Value throws; 1 day and 2 hours is written as "1.02:00".
		        properties.Add("FestUpdate.ServerStartThreshold", configurationData.ServerStartThreshold.Value.ToString(@"d\.hh\:mm"));
            }
            else {
		        properties.Add("FestUpdate.WhenServerStarts", "0");
		        // When the feature is off, the threshold key is still written, with a null value.
		        properties.Add("FestUpdate.ServerStartThreshold", null);
		    }

		    // Null week days leave the key out of the dictionary, while an empty list is written
		    // as "".
		    if (configurationData.WeekDays != null)
		    {
                properties.Add("FestUpdate.WeekDays", WeekDaysToString(configurationData.WeekDays));
            }

            // Saving comes before the notification, so listeners that react to the change read the
            // new values.
            this.serverConfigurationRepository.Save(properties);
            this.configurationChangeNotifier.FestConfigHasChanged();

            return configurationData;
		}

	    /// <summary>
	    /// Writes each day's numeric enum value followed by ";", for example Saturday and Sunday
	    /// give "6;0;".
	    /// </summary>
	    private static string WeekDaysToString(IEnumerable<DayOfWeek> weekdays){
	        
	        if (weekdays != null) {
	            return weekdays.Aggregate("", (current, day) => current + (int) day + ";");
	        }
	        
	        return "";
	    }
        /// <summary>
        /// Called by FestUpdateTask after a successful full update to set the force-full-update
        /// flag back to "0".
        /// </summary>
        public void DisableFullFestUpdateRequirement()
        {
            serverConfigurationRepository.Save(new Dictionary<string, string> {{"FestUpdate.ForceFullUpdate", "0"}});
        }
	}
}
