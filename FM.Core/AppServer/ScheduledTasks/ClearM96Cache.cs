/*
 * Scheduled task that clears cached M96 sessions. Each Run resolves the cache repository and
 * server configuration from the service locator, then passes a cutoff time to ClearAllSessions.
 */
using FM.Common.Framework;
using FM.Core.Framework.ScheduleManager;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ScheduledTasks
{
    public class ClearM96Cache : ITask
    {
        private const string TaskName = "Clear M96 cache";
        private readonly IServiceLocator serviceLocator;
        private readonly IClock clock;

        public ClearM96Cache(IServiceLocator serviceLocator, IClock clock)
        {
            this.serviceLocator = serviceLocator;
            this.clock = clock;
        }

        public void Initialize()
        {
            // Do nothing
        }

        public void Run()
        {
            var cacheRepository = serviceLocator.Get<IM96CacheRepository>();
            var config = serviceLocator.Get<IServerConfiguration>();

            var expireDate = clock.Now;
            // A positive timeout moves the cutoff back: at 12:00 with 30 minutes, the cutoff is
            // 11:30. A zero or negative value leaves the cutoff at the current time.
            if (config.M95TimeoutMinutes > 0)
                expireDate = expireDate.AddMinutes(config.M95TimeoutMinutes * -1);

            cacheRepository.ClearAllSessions(expireDate);
        }

        public string Name
        {
            get { return TaskName; }
            // Assignments are ignored, so the name stays fixed.
            set { }
        }

        public bool UseTransactionScope
        {
            get { return true; }
        }
    }
}
