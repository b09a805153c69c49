namespace FM.Core.AppServer
{
    using System;
    using System.Collections.Generic;

    using FM.Common.Framework;
    using FM.Core.AppServer.ScheduledTasks;
    using FM.Core.Businesslogic.FestUpdates;
    using FM.Core.Framework.ScheduleManager;

    /// <summary>
    /// Adds the server's schedules to the schedule manager and starts it, on the master server (the
    /// one that runs the message exchange, whose messages, databases and updates the tasks serve):
    /// the FEST update on its weekdays and time, the organization hierarchy update daily at its hour
    /// (when enabled), the database tasks daily at the backup hour, the forced RF verify message daily
    /// at its time, and the message and RF tasks every ten minutes. No task is retried. When the FEST
    /// update settings are saved, the FEST schedule is started anew with them.
    /// </summary>
    public class ScheduledTasksService : IService
    {
        public const string FestScheduleName = "Fixed Time Schedule for FEST";

        public const string OrganizationHierarchyScheduleName = "Daily time schedule for updating the organization hierarchy";

        public const string DatabaseScheduleName = "Daily time schedule for database maintenance";

        public const string RfVerifyScheduleName = "Daily time schedule for sending the RF verify message";

        public const string MessagesScheduleName = "Interval schedule for messages and RF";

        private const int MessagesIntervalInSeconds = 600;

        private readonly IScheduleManager scheduleManager;

        private readonly IServerConfiguration serverConfiguration;

        private readonly IFestUpdateHandler festUpdateHandler;

        private readonly IClock clock;

        private readonly IServiceLocator locator;

        private readonly ConfigurationChangeNotifier configurationChangeNotifier;

        private readonly ITaskRetryPolicy noRetry = new NoRetry();

        private string errorMessage;

        public ScheduledTasksService(IScheduleManager scheduleManager, IServerConfiguration serverConfiguration, IFestUpdateHandler festUpdateHandler, IClock clock, IServiceLocator locator, ConfigurationChangeNotifier configurationChangeNotifier)
        {
            this.scheduleManager = scheduleManager;
            this.serverConfiguration = serverConfiguration;
            this.festUpdateHandler = festUpdateHandler;
            this.clock = clock;
            this.locator = locator;
            this.configurationChangeNotifier = configurationChangeNotifier;
        }

        public IEnumerable<ServerRole> SupportedRoles => ServerRoles.Master;

        public ServiceState State { get; private set; }

        public bool CanRunWithoutConfiguration => false;

        public int Priority => 200;

        public string Name => "Scheduled tasks";

        public string PreviousErrorMessage { get; private set; }

        public string ErrorMessage
        {
            get => errorMessage;
            private set
            {
                PreviousErrorMessage = errorMessage;
                errorMessage = value;
            }
        }

        public void Start()
        {
            State = ServiceState.Initializing;
            try
            {
                AddSchedules();
                scheduleManager.Start();
                configurationChangeNotifier.FestConfigChanged += RestartFestSchedule;
                State = ServiceState.Started;
            }
            catch (Exception e)
            {
                State = ServiceState.Error;
                ErrorMessage = e.Message;
                throw;
            }
        }

        /// <summary>
        /// Stops the schedules and removes them, so that a new start adds them anew.
        /// </summary>
        public void Stop()
        {
            configurationChangeNotifier.FestConfigChanged -= RestartFestSchedule;
            scheduleManager.Stop();
            foreach (var name in new[] { FestScheduleName, OrganizationHierarchyScheduleName, DatabaseScheduleName, RfVerifyScheduleName, MessagesScheduleName })
            {
                scheduleManager.StopAndRemoveSchedule(name);
            }

            State = ServiceState.Stopped;
        }

        /// <summary>
        /// Runs in the request that saved the FEST update settings: a handler of that request reads them.
        /// </summary>
        private void RestartFestSchedule(object sender, EventArgs e)
        {
            scheduleManager.RestartSchedule(FestScheduleName, FestSchedule(locator.Get<IFestUpdateHandler>()), new ITask[] { new UpdateFestTask(locator) }, noRetry);
        }

        private ISchedule FestSchedule(IFestUpdateHandler handler)
        {
            return new FixedTimeOnSetDaysSchedule(handler.LoadConfiguration(), clock);
        }

        private void AddSchedules()
        {
            scheduleManager.AddSchedule(FestScheduleName, FestSchedule(festUpdateHandler), new ITask[] { new UpdateFestTask(locator) }, noRetry);

            if (serverConfiguration.OrganizationHierarchyUpdateEnabled)
            {
                scheduleManager.AddSchedule(
                    OrganizationHierarchyScheduleName,
                    new FixedTimeEverydaySchedule(clock) { TimeOfDay = serverConfiguration.OrganizationHierarchyUpdateTime },
                    new ITask[] { new UpdateOrganizationHierarchyTask(locator) },
                    noRetry);
            }

            scheduleManager.AddSchedule(
                DatabaseScheduleName,
                new FixedTimeEverydaySchedule(clock) { TimeOfDay = serverConfiguration.DatabaseBackupTime },
                new ITask[]
                {
                    new TruncateDatabaseLogsTask(locator),
                    new DatabaseMaintenanceTask(locator),
                    new CreateNewDocumentsDatabaseTask(locator),
                    new CompressDataTask(locator, clock),
                    new DeleteM96Messages(locator)
                },
                noRetry);

            scheduleManager.AddSchedule(
                RfVerifyScheduleName,
                new FixedTimeEverydaySchedule(clock) { TimeSpanOfDay = SendRfVerifyMessageTask.DefaultTimeOfDay },
                new ITask[] { new SendRfVerifyMessageTask(locator) },
                noRetry);

            scheduleManager.AddSchedule(
                MessagesScheduleName,
                new IntervalSchedule(clock) { IntervalInSeconds = MessagesIntervalInSeconds },
                new ITask[]
                {
                    new SendRfVerifyMessage(locator),
                    new ExpireMessagesWaitingForAckTask(locator),
                    new ExpireMessagesInSigningQueueTask(locator),
                    new FetchNewReferenceNumbersFromRfTask(locator),
                    new FetchMultidosePatientChangesFromRfTask(locator),
                    new ClearM96Cache(locator, clock)
                },
                noRetry);
        }
    }
}
