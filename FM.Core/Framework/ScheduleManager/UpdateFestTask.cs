/*
 * A scheduled task that, on each run, resolves its services from the locator and starts an
 * automatic update as the system user through IFestUpdateTaskManager; the update is incremental
 * unless the server configuration forces a full one.
 */
using FM.Common.Framework;
using FM.Core.Businesslogic.FestUpdates;
using FM.Core.Repositories;

namespace FM.Core.Framework.ScheduleManager
{
    public class UpdateFestTask : ITask
    {
        private const string TaskName = "Incremental FEST updates Task";
        private readonly IServiceLocator locator;

        public UpdateFestTask(IServiceLocator locator)
        {
            this.locator = locator;
        }

        public void Initialize()
        {
        }

        public void Run()
        {
            var taskManager = locator.Get<IFestUpdateTaskManager>();
            var userRepository = locator.Get<IUserRepository>();
            var configuration = locator.Get<IServerConfiguration>();
            var parameters = new FestUpdateTaskParameter
            {
                UserId = userRepository.GetSystemUserId(),
                IsAutomaticUpdate = true,
                IsIncrementalUpdate = !configuration.FestForceFullUpdate,
            };
            taskManager.Start(parameters);
        }

        public string Name
        {
            get { return TaskName; }
            // Assignments are ignored, so Name always returns the fixed task name.
            set
            {
            }
        }

        public bool UseTransactionScope
        {
            get { return true; }
        }
    }
}
