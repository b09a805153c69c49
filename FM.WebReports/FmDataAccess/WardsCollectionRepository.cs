using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;

namespace FM.WebReports.FmDataAccess
{
    /// <summary>
    /// Keeps the wards of each institution in memory: the organisations whose root is the
    /// institution, read from its database.
    /// </summary>
    public class WardsCollectionRepository : IWardsCollectionRepository
    {
        readonly IServiceLocator locator;
        readonly ConcurrentDictionary<string, IList<Tuple<Guid, string>>> wardsByHerId = new ConcurrentDictionary<string, IList<Tuple<Guid, string>>>();
        readonly ConcurrentDictionary<string, DateTime> updatedDatabases = new ConcurrentDictionary<string, DateTime>();
        DateTime lastUpdateDate;

        public WardsCollectionRepository(IServiceLocator locator)
        {
            this.locator = locator;
        }

        /// <summary>
        /// Reads the wards from the database the configuration points at now, which must be the one
        /// of connectionString. A database already read since the last update date is read again
        /// only when forceUpdateFromStart is set. Without removeOldWards, wards read earlier stay.
        /// </summary>
        public void UpdateWardsCollection(string connectionString, bool forceUpdateFromStart = false, bool removeOldWards = false)
        {
            DateTime updated;
            if (!forceUpdateFromStart && updatedDatabases.TryGetValue(connectionString, out updated) && updated >= lastUpdateDate)
            {
                return;
            }

            using (new RequestScope())
            using (var context = locator.Get<IDataContextProvider>().GetNewDataContext())
            {
                var wards = (from o in context.OrganizationHierarchyEntities
                             join i in context.InstitutionConfigurationEntities on o.RootId equals (Guid?)i.OrganizationHierarchyId
                             where i.HerId != null
                             select new { i.HerId, o.Id, o.Name }).ToList();

                foreach (var institution in wards.GroupBy(x => x.HerId))
                {
                    var read = institution.Select(x => Tuple.Create(x.Id, x.Name));
                    IList<Tuple<Guid, string>> old;
                    if (!removeOldWards && wardsByHerId.TryGetValue(institution.Key, out old))
                    {
                        read = old.Union(read);
                    }
                    wardsByHerId[institution.Key] = read.OrderBy(x => x.Item2).ToList();
                }
            }
            updatedDatabases[connectionString] = lastUpdateDate;
        }

        public void UpdateLastUpdateDate(DateTime today)
        {
            lastUpdateDate = today;
        }

        /// <summary>
        /// An institution with no wards read gives an empty list.
        /// </summary>
        public IEnumerable<Tuple<Guid, string>> GetWardsForInstitution(string herId)
        {
            IList<Tuple<Guid, string>> wards;
            return herId != null && wardsByHerId.TryGetValue(herId, out wards) ? wards : new List<Tuple<Guid, string>>();
        }

        public void ForceUpdateWardsCollection(string connectionString)
        {
            UpdateWardsCollection(connectionString, true, true);
        }
    }
}
