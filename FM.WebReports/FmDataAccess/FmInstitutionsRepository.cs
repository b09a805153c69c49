using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;

namespace FM.WebReports.FmDataAccess
{
    public class FmInstitutionsRepository : IFmInstitutionsRepository
    {
        readonly IFmDatabasesManager databasesManager;
        readonly IServiceLocator locator;

        public FmInstitutionsRepository(IFmDatabasesManager databasesManager, IServiceLocator locator)
        {
            this.databasesManager = databasesManager;
            this.locator = locator;
        }

        /// <summary>
        /// The institutions of all configured databases, as read when the databases were
        /// initialized: HER id and name.
        /// </summary>
        public IEnumerable<Tuple<string, string>> GetInstitutions()
        {
            return databasesManager.AllInstitutions;
        }

        /// <summary>
        /// Reads the institutions with a HER id from the database the configuration points at now;
        /// an institution's name is that of its organisation hierarchy's root.
        /// </summary>
        public IEnumerable<Tuple<string, string>> LoadInstitutions()
        {
            using (new RequestScope())
            using (var context = locator.Get<IDataContextProvider>().GetNewDataContext())
            {
                return (from i in context.InstitutionConfigurationEntities
                        join o in context.OrganizationHierarchyEntities on i.OrganizationHierarchyId equals o.Id
                        where i.HerId != null
                        select new { i.HerId, o.Name })
                    .ToList()
                    .Select(x => Tuple.Create(x.HerId, x.Name))
                    .ToList();
            }
        }
    }
}
