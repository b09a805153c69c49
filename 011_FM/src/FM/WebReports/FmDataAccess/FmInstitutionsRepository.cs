using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Framework;
using FM.Core.Repositories;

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
        /// Reads the institutions with a HER id from the database the configuration points at now.
        /// </summary>
        public IEnumerable<Tuple<string, string>> LoadInstitutions()
        {
            using (new RequestScope())
            {
                return locator.Get<IInstitutionRepository>()
                    .GetAllInstitutions()
                    .Where(x => !string.IsNullOrEmpty(x.HerId))
                    .Select(x => Tuple.Create(x.HerId, x.Name))
                    .ToList();
            }
        }
    }
}
