namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic.FestUpdates;
    using FM.Core.Framework.ScheduleManager;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// The server's container holds the scheduled tasks service and the two web service hosts among its
    /// services; the scheduled tasks service adds the schedules at the times the server configuration
    /// gives (the FEST update on its weekdays and time, the organization hierarchy update at its hour,
    /// the database tasks at the backup hour) to the one schedule manager that the admin dashboard reads,
    /// starts the FEST schedule anew when its settings are saved, and removes the schedules when it stops.
    /// </summary>
    [Collection("ObjectFactory")]
    public class ScheduledTasksServiceTests
    {
        // A Monday, 10:00.
        private static readonly DateTime Now = new DateTime(2024, 3, 11, 10, 0, 0);

        [Fact]
        public void TheServersContainerHoldsTheScheduledTasksAndWebServices()
        {
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                var services = ObjectFactory.GetAllInstances<IService>().Select(service => service.GetType()).ToList();

                Assert.Contains(typeof(ScheduledTasksService), services);
                Assert.Contains(typeof(EpjApiWebServiceService), services);
                Assert.Contains(typeof(UserManagementService), services);
                Assert.Same(ObjectFactory.GetInstance<IScheduleManager>(), ObjectFactory.GetInstance<IScheduleManager>());
            }
        }

        [Fact]
        public void TheSchedulesAreAddedAtTheConfiguredTimesAndRemovedOnStop()
        {
            var locator = ApplicationServerBootstrapper.Bootstrap();
            var manager = locator.Get<IScheduleManager>();
            var clock = new Clock(Now);
            var festUpdateTime = new TimeSpan(4, 30, 0);
            var configuration = new CallRecorder<IServerConfiguration>()
                .Answer("get_FestUpdateWeekDays", a => new List<DayOfWeek> { DayOfWeek.Tuesday })
                .Answer("get_FestUpdateTime", a => (TimeSpan?)festUpdateTime)
                .Answer("get_OrganizationHierarchyUpdateEnabled", a => true)
                .Answer("get_OrganizationHierarchyUpdateTime", a => 3)
                .Answer("get_DatabaseBackupTime", a => 1)
                .Instance;
            var festUpdateHandler = new FestUpdateHandler(new CallRecorder<IFestUpdateTaskManager>().Instance, null, null, null, clock, configuration);
            var notifier = locator.Get<ConfigurationChangeNotifier>();
            var service = new ScheduledTasksService(manager, configuration, festUpdateHandler, clock, locator, notifier);

            service.Start();
            try
            {
                Assert.Equal(ServiceState.Started, service.State);
                Assert.Equal(new DateTime(2024, 3, 12, 4, 30, 0), manager.GetNextRunTime("Fixed Time Schedule for FEST"));
                Assert.Equal(new DateTime(2024, 3, 12, 3, 0, 0), manager.GetNextRunTime("Daily time schedule for updating the organization hierarchy"));
                Assert.Equal(new DateTime(2024, 3, 12, 1, 0, 0), manager.GetNextRunTime(ScheduledTasksService.DatabaseScheduleName));

                // The FEST update settings are saved (in a request whose handler reads them).
                festUpdateTime = new TimeSpan(5, 15, 0);
                ObjectFactory.Configure(x => x.For<IFestUpdateHandler>().Use(festUpdateHandler));
                Assert.Same(notifier, locator.Get<IConfigurationChangeNotifier>());
                locator.Get<IConfigurationChangeNotifier>().FestConfigHasChanged();

                Assert.Equal(new DateTime(2024, 3, 12, 5, 15, 0), manager.GetNextRunTime("Fixed Time Schedule for FEST"));
            }
            finally
            {
                service.Stop();
            }

            Assert.Equal(0, manager.NumberOfRealSchedules);
            Assert.Null(manager.GetNextRunTime("Fixed Time Schedule for FEST"));
        }

        private class Clock : IClock
        {
            public Clock(DateTime now)
            {
                Now = now;
            }

            public DateTime Now { get; }

            public DateTime Today => Now.Date;
        }
    }
}
