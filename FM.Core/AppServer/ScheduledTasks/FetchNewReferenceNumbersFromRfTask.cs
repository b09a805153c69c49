/*
 * Scheduled task that calls IFetchNewReferenceNumbers.Fetch for every institution returned by the
 * institution repository. Both services are resolved from the service locator inside Run, and the
 * task asks to run within a transaction scope.
 */
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Businesslogic.RefNumbers;
using FM.Core.Framework.ScheduleManager;
using FM.Core.Framework.Logging;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ScheduledTasks
{
    public class FetchNewReferenceNumbersFromRfTask : ITask
    {
        #region Constructors

        public FetchNewReferenceNumbersFromRfTask(IServiceLocator locator)
        {
            this.locator = locator;
        }

        #endregion

        #region Properties

        public string Name
        {
            get => TaskName;
            // Assignments are ignored, so Name always returns TaskName.
            set { }
        }

        public bool UseTransactionScope => true;

        #endregion

        #region Public Methods

        public void Initialize()
        {
        }

        public void Run()
        {
            var institutionRepository = locator.Get<IInstitutionRepository>();
            var fetchNewReferenceNumbers = locator.Get<IFetchNewReferenceNumbers>();
            // Fetch is called for each institution in turn; any decision on whether anything needs
            // fetching is left to Fetch.
            foreach(var institution in institutionRepository.GetAllInstitutions())
            {
                fetchNewReferenceNumbers.Fetch(institution);
            }
        }

        #endregion

        #region Fields

        private const string TaskName = "Fetch reference numbers from RF if needed";
        private readonly IServiceLocator locator;

        #endregion
    }
}
