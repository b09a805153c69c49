/*
 * A scheduled task that starts one automatic organization hierarchy update for each institution
 * with a non-empty RshId and ReadStructureFromService set, run as the system user with that RshId
 * as ReshIdOfRootNode.
 */
using System.Linq;
using FM.Common.Framework;
using FM.Core.Businesslogic.OrganizationHierarchyUpdates;
using FM.Core.Repositories;

namespace FM.Core.Framework.ScheduleManager
{
    public class UpdateOrganizationHierarchyTask : ITask
    {
        private const string TaskName = "Organization hierarchy update task";
        private readonly IServiceLocator locator;

        public UpdateOrganizationHierarchyTask(IServiceLocator locator)
        {
            this.locator = locator;
        }

        public void Initialize()
        {
        }

        public void Run()
        {
            var updateOrganizationHierarchy = locator.Get<IUpdateOrganizationHierarchy>();
            var userRepository = locator.Get<IUserRepository>();
            var allInstitutions = locator.Get<IInstitutionRepository>().GetAllInstitutions();
            // Institutions lacking either condition are skipped; with none left the run does
            // nothing.
            var institutions = allInstitutions.Where(x => !string.IsNullOrEmpty(x.RshId) && x.ReadStructureFromService);
            
            foreach (var institution in institutions)
            {
                var parameters = new OrganizationHierarchyUpdateTaskParameter
                {
                    UserId = userRepository.GetSystemUserId(),
                    IsAutomaticUpdate = true,
                    ReshIdOfRootNode = institution.RshId,
                };

                // Updates start one after another; an exception from Start leaves the loop, so
                // later institutions get no update in that run.
                updateOrganizationHierarchy.Start(parameters);
            }
        }


        public string Name
        {
            get { return TaskName; }
            // Assignments are ignored.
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
