/*
 * A scheduled task that resolves IFetchChangedMultidosePatientInfo from the service locator and
 * asks it to fetch changed multidose patient data when needed, with UseTransactionScope set to
 * true.
 */
using FM.Common.Framework;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Framework.ScheduleManager;

namespace FM.Core.AppServer.ScheduledTasks
{
    public class FetchMultidosePatientChangesFromRfTask : ITask
    {
        private readonly IServiceLocator locator;
        private const string TaskName = "Query RF for changes for relevant multidose patients";

        public FetchMultidosePatientChangesFromRfTask(IServiceLocator locator)
        {
            this.locator = locator;
        }

        public void Initialize()
        {
        }

        public void Run()
        {
            var fetchService = locator.Get<IFetchChangedMultidosePatientInfo>();
            // The null-conditional call makes the run do nothing when the locator returns null for
            // this service.
            fetchService?.FetchChangedPatientsIfNeeded();
        }

        public string Name
        {
            get => TaskName;
            set
            {
            }
        }

        public bool UseTransactionScope => true;
    }
}
