/*
 * Maps each institution's HER id to the database that holds it. Initialize walks the connection
 * strings, pointing the shared databaseConfiguration at each one so that institutions and wards
 * are read from that database. SetInstitution later looks up a HER id and points the configuration
 * at its database, which stays selected until the next override. The map lives for as long as this
 * object and can also be edited with AddInstitution and RemoveInstitution.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core;
using FM.Core.Repositories.Impl;

namespace FM.WebReports.FmDataAccess
{
    /// <summary>
    /// Knows which FM database holds each institution, and points the database configuration at
    /// that database when an institution is chosen.
    /// </summary>
    public class FmDatabasesManager : IFmDatabasesManager
    {
        /// <summary>
        /// Immutable record of one institution: its HER id, its name and the connection string of
        /// its database.
        /// </summary>
        public class InstitutionData
        {
            public InstitutionData(string herId, string name, string connectionString)
            {
                HerId = herId;
                Name = name;
                ConnectionString = connectionString;
            }

            public string HerId { get; private set; }
            public string Name { get; private set; }
            public string ConnectionString { get; private set; }
        }

        /// <summary>
        /// Keyed by HER id, with one entry per id; a later entry for the same id replaces the
        /// earlier one.
        /// </summary>
        readonly ConcurrentDictionary<string, InstitutionData> institutions = new ConcurrentDictionary<string, InstitutionData>();
        readonly IDatabaseConfiguration databaseConfiguration;
        readonly IServiceLocator locator;
        readonly IWardsCollectionRepository wardsCollectionRepository;
        readonly IClock clock;

        public FmDatabasesManager(IDatabaseConfiguration databaseConfiguration, IServiceLocator locator, IWardsCollectionRepository wardsCollectionRepository, IClock clock)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.locator = locator;
            this.wardsCollectionRepository = wardsCollectionRepository;
            this.clock = clock;
        }

        /// <summary>
        /// Reads the institutions and wards of each database in turn.
        /// </summary>
        public void Initialize(IEnumerable<string> connectionStrings)
        {
            // The repository is fetched once, and every LoadInstitutions call reads from whichever
            // database the configuration points at.
            var institutionsRepository = locator.Get<IFmInstitutionsRepository>();
            foreach (var connectionString in connectionStrings)
            {
                // The override must come first, because both the institution read and the ward
                // update in this pass use the current configuration.
                databaseConfiguration.OverrideRegistryConnectionString(connectionString);
                foreach (var institution in institutionsRepository.LoadInstitutions())
                {
                    // A HER id found in more than one database ends up mapped to the last of them
                    // in the given order.
                    AddInstitution(institution.Item1, institution.Item2, connectionString);
                }
                wardsCollectionRepository.UpdateWardsCollection(connectionString);
            }
            // Recorded only after all databases have been read.
            wardsCollectionRepository.UpdateLastUpdateDate(clock.Today);
        }

        public InstitutionData SetInstitution(string herId)
        {
            InstitutionData data;
            // A null HER id is checked first because a ConcurrentDictionary lookup throws on a
            // null key. An unknown id throws with the localized message followed by the id.
            if (herId == null || !institutions.TryGetValue(herId, out data))
            {
                throw new Exception(string.Format("{0}: {1}", I18NProperties.Instance.WebReportsUnknownInstitution, herId));
            }
            databaseConfiguration.OverrideRegistryConnectionString(data.ConnectionString);
            return data;
        }

        /// <summary>
        /// HER id and name of each known institution.
        /// </summary>
        public IEnumerable<Tuple<string, string>> AllInstitutions
        {
            // Returns a snapshot list; ConcurrentDictionary gives no particular order.
            get { return institutions.Values.Select(x => Tuple.Create(x.HerId, x.Name)).ToList(); }
        }

        public void AddInstitution(string herId, string name, string connectionString)
        {
            institutions[herId] = new InstitutionData(herId, name, connectionString);
        }

        public void RemoveInstitution(string herId)
        {
            InstitutionData removed;
            // Removing an unknown HER id does nothing.
            institutions.TryRemove(herId, out removed);
        }
    }
}
