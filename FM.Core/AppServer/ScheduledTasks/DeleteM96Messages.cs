/*
 * Scheduled task that resolves the message log repository and server configuration through the
 * service locator on each run, and deletes the M96 message history only when
 * M96DeleteScheduledJobEnabled is set. It needs no initialization and asks to run inside a
 * transaction scope.
 */
using FM.Common.Framework;
using FM.Core.Framework.ScheduleManager;
using FM.Core.Repositories;


namespace FM.Core.AppServer.ScheduledTasks
{
    public class DeleteM96Messages : ITask
    {
        private readonly IServiceLocator serviceLocator;

        private const string TaskName = "Delete M96 messages history";

        public DeleteM96Messages(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        public void Initialize() { }

        public void Run()
        {
            var messageLogRepository = serviceLocator.Get<IMessageLogRepository>();
            var serverConfiguration = serviceLocator.Get<IServerConfiguration>();

            if (serverConfiguration.M96DeleteScheduledJobEnabled)
            {

                messageLogRepository.DeleteM96MessageHistory();
            }
        }

        public string Name
        {
            get { return TaskName; }
            // Assigned values are discarded, so Name always returns the fixed TaskName.
            set { }
        }

        public bool UseTransactionScope
        {
            get { return true; }
        }
    }
}
