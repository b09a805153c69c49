/*
 * Reads and writes server configuration held in the system configuration table and the AK item
 * table, and runs SQL Server checks for edition, permissions, database discovery and backup folder
 * validation. Key/value reads go through Config, a dictionary built from an entity list kept in
 * cache. The dictionary is rebuilt after two minutes, but the entity list is only reloaded from
 * the database after ClearCache, which every write method calls before SubmitChanges. The typed
 * getters parse the string returned by Get and fall back to null or false when a key is missing or
 * does not parse. Status, AK items, certificates and permission checks skip the cache and query a
 * new data context on each call.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;

    using FM.Common.ClientServerApi.Admin;
    using FM.Common.DataModel;
    using FM.Common.DataModel.EpjApi;
    using FM.Core.AppServer;
    using FM.Core.Repositories.Impl;

    public class ServerConfigurationRepository : IServerConfigurationRepository
    {
        /// <summary>
        /// Supplies the ATC names used as descriptions for ATC-type AK items.
        /// </summary>
        private readonly ICodingSystems codingSystems;

        /// <summary>
        /// Entity list loaded once by GetEntities and kept until ClearCache sets it to null;
        /// GetConfig and GetConfigurableConfig both read from it.
        /// </summary>
        private IEnumerable<SystemConfigurationEntity> cache;

        /// <summary>
        /// Dictionary behind Config; null means it is rebuilt on the next read.
        /// </summary>
        private IDictionary<string, string> internalConfig;

        private IDictionary<string, string> Config
        {
            get
            {
                // Rebuilds when never built or older than cacheValidPeriod, e.g. built at 10:00:00
                // and read at 10:02:01. GetConfig reads through GetEntities, so a timed rebuild
                // reuses the cached entity list unless ClearCache has run since.
                if (this.internalConfig == null || DateTime.Now - this.lastLoadedTime > this.cacheValidPeriod)
                {
                    this.internalConfig = this.GetConfig();
                    this.lastLoadedTime = DateTime.Now;
                }

                return this.internalConfig;
            }
        }

        /// <summary>
        /// Only matters after the first build, because internalConfig starts null and forces a load
        /// on first read.
        /// </summary>
        private DateTime lastLoadedTime = DateTime.Now;
        private readonly TimeSpan cacheValidPeriod = new TimeSpan(0, 2, 0);
        private readonly IDataContextProvider dataContextProvider;
        private readonly IDatabaseConfiguration databaseConfiguration;
        private readonly IResolveHostName resolveHostName;

        public ServerConfigurationRepository(IDataContextProvider dataContextProvider, IDatabaseConfiguration databaseConfiguration, IResolveHostName resolveHostName, ICodingSystems codingSystems)
        {
            this.dataContextProvider = dataContextProvider;
            this.databaseConfiguration = databaseConfiguration;
            this.resolveHostName = resolveHostName;
            this.codingSystems = codingSystems;
        }

        /// <summary>
        /// Builds a new dictionary from the cached entities; a duplicate Id would make ToDictionary
        /// throw ArgumentException.
        /// </summary>
        public IDictionary<string, string> GetConfig()
        {
            var entities = this.GetEntities();
            return entities.ToDictionary(entity => entity.Id, entity => entity.Value);
        }

        public string GetStatus()
        {
            // Reads the database directly rather than the cache, so a change made by
            // SwitchToProductionMode shows at once; no Status row gives null, and more than one
            // makes SingleOrDefault throw.
            using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
            {
                return db.SystemConfigurationEntities.Where(item => item.Id == "Status").Select(item => item.Value)
                    .SingleOrDefault();
            }
        }

        public IDictionary<string, ConfigurationDataItem> GetConfigurableConfig()
        {
            var entities = this.GetEntities();

            // Keeps only entities flagged configurable, sorts them by InView and then OrderInView,
            // and casts InView to the item's group.
            return entities.Where(entity => entity.IsConfigurable == true).OrderBy(entity => entity.InView).ThenBy(entity => entity.OrderInView)
                .ToDictionary(entity => entity.Id, entity => new ConfigurationDataItem(entity.Id, entity.Value, (ConfigurationDataItemGroup)entity.InView));
        }

        public IList<AKDataItem> GetConfigurableAKItems()
        {
            using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
            {
                // Rows are enumerated while the context is still open, which the per-row
                // medication query below needs.
                var rows = db.SystemConfigurationAKItemEntities.Select(element => element);
                var listOfAKDataItems = new List<AKDataItem>();
                foreach (var element in rows)
                {
                    // ATC rows take their description from the coding systems; rows of any other
                    // Type are looked up as medication and reported as ProductItem.
                    if (element.Type == (int)AKElementType.ATCItem)
                    {
                        listOfAKDataItems.Add(new AKDataItem()
                        {
                            Description = this.codingSystems.AtcCodes.GetName(element.Id),
                            Id = element.Id,
                            Type = AKElementType.ATCItem
                        });
                    }
                    else
                    {
                        // Runs a separate query for each non-ATC row, matching on item id and
                        // ItemType 83.
                        MedicationSearchData medicationInfo = db.MedicationSearchDatas.Where(item => item.ItemId == element.Id && item.ItemType == 83).FirstOrDefault();
                        // Rows with no matching medication are dropped, so the list can be shorter
                        // than the table.
                        if (medicationInfo != null)
                        {
                            listOfAKDataItems.Add(new AKDataItem()
                            {
                                Description = medicationInfo.NameFormStrength,
                                Id = medicationInfo.ItemId,
                                Type = AKElementType.ProductItem
                            });
                        }
                    }
                }

                return listOfAKDataItems;
            }
        }

        public bool CheckIfIsDefinedAsAnticoagulant(string searchId)
        {
            using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
            {
                var anticoagulantFound =
                    db.SystemConfigurationAKItemEntities.Where(element =>
                            element.Id == searchId)
                        .FirstOrDefault();
                // True if any AK row has this id, whatever its Type.
                return anticoagulantFound != null;
            }
        }

        public bool IsSqlServerExpress()
        {
            // Starts as true, so a query that returns no rows reports Express.
            bool result = true;
            using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
            {
                using (var command = new SqlCommand("SELECT SERVERPROPERTY('EngineEdition')", db.Connection as SqlConnection))
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Call Read before accessing data.
                        if (reader.HasRows)
                        {
                            reader.Read();
                            result = reader.GetInt32(0) == 4; // 4 = express
                        }
                    }
                }
            }
            return result;
        }

        public List<string> RemoteTrustedCertificateList()
        {
            using (var db = this.dataContextProvider.GetNewDataContext())
            {
                // Thumbprints are read from the database on every call and not cached.
                return db.RemoteTrustedCertificateListEntities.Select(trusted => trusted.Thumbprint).ToList();
            }
        }

        public void Save(IDictionary<string, string> config)
        {
            // Each pair is upserted in one context and all of them are written by a single
            // SubmitChanges. ClearCache runs first, so the next read reloads from the database
            // even if the submit throws.
            using (var db = this.dataContextProvider.GetNewDataContext())
            {
                foreach (var element in config)
                {
                    Save(db, element.Key, element.Value);
                }

                this.ClearCache();

                db.SubmitChanges();
            }
        }

        public void SaveAkItems(IDictionary<string, AKElementType> akItems)
        {
            using (var db = this.dataContextProvider.GetNewDataContext())
            {
                // Replaces the whole AK set: every existing row is marked for deletion and one row
                // is queued per entry, and SubmitChanges applies both. An empty dictionary empties
                // the table.
                db.SystemConfigurationAKItemEntities.DeleteAllOnSubmit(db.SystemConfigurationAKItemEntities);

                foreach (var element in akItems)
                {
                    var akItem = new SystemConfigurationAKItemEntity()
                    {
                        Id = element.Key,
                        Type = (int)element.Value
                    };
                    db.SystemConfigurationAKItemEntities.InsertOnSubmit(akItem);
                }

                this.ClearCache();

                db.SubmitChanges();
            }
        }


        public void SwitchToProductionMode()
        {
            using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
            {
                // Upserts the Status row, which GetStatus reads without the cache.
                Save(db, "Status", CodingSystems.SystemState.Production.V);
                this.ClearCache();
                db.SubmitChanges();
            }
        }

        public bool IsAnonymizationEnabled()
        {
            // Enabled only when the stored value parses as the integer 1.
            return this.GetBool("AnonymizationStatus");
        }

        public Guid? GetGuid(string configKey)
        {
            string item = this.Get(configKey);
            // A missing, blank or unparseable value gives null.
            if (!string.IsNullOrWhiteSpace(item) && Guid.TryParse(item, out var guid))
            {
                return guid;
            }

            return null;
        }

        /// <summary>
        /// Finds the row by key or queues a new one for insert, then sets its value. Nothing is
        /// written until the caller runs SubmitChanges on the same context.
        /// </summary>
        private static void Save(FmDataContextBase db, string key, string value)
        {
            var entry = db.SystemConfigurationEntities.FirstOrDefault(item => item.Id == key);

            if (entry == null)
            {
                entry = new SystemConfigurationEntity { Id = key };
                db.SystemConfigurationEntities.InsertOnSubmit(entry);
            }

            entry.Value = value;
        }

        private IEnumerable<SystemConfigurationEntity> GetEntities()
        {
            // ToList loads the rows into memory, so the list stays usable after the context is
            // disposed.
            if (this.cache == null)
            {
                using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
                {
                    this.cache = db.SystemConfigurationEntities.ToList();
                }
            }

            return this.cache;
        }

        private void ClearCache()
        {
            // Clearing both makes the next Config read load from the database again, whatever the
            // two-minute timer says.
            this.cache = null;
            this.internalConfig = null;
        }

        public bool GetBool(string configKey)
        {
            var value = this.GetIntItem(configKey);

            // "1" gives true; "0", "2", "true" or a missing key give false, because "true" is not
            // an integer.
            return value != null && value.Value == 1;
        }

        public int? GetIntItem(string configKey)
        {
            string item = this.Get(configKey);

            if (!string.IsNullOrWhiteSpace(item) && int.TryParse(item, out var number))
            {
                return number;
            }

            return null;
        }

        public string Get(string key)
        {
            // A missing key leaves value null. A null key makes the dictionary throw
            // ArgumentNullException.
            this.Config.TryGetValue(key, out var value);
            return value;
        }

        public TimeSpan? GetTimeSpanItem(string configKey)
        {
            var timeSpan = default(TimeSpan?);
            var value = this.Get(configKey);
            // "01:30" gives 1 hour 30 minutes, and "90" gives 90 days under TimeSpan parsing
            // rules; empty or unparseable text gives null.
            if (!string.IsNullOrEmpty(value) && TimeSpan.TryParse(value, out var time))
            {
                timeSpan = time;
            }

            return timeSpan;
        }

        public DateTime? GetDateItem(string key)
        {
            // A missing key passes null to TryParse, which fails, so the result is null. Parsing
            // uses the current culture.
            return !DateTime.TryParse(this.Get(key), out var time) ? (DateTime?)null : time;
        }

        public string GetAppServerFolderLocation()
        {
            // Relative backup folders are resolved against this same base directory.
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public bool ApplicationHasDbCreatorPermissions
        {
            get
            {
                using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
                {
                    var sql = "SELECT HAS_PERMS_BY_NAME(null, 'DATABASE', 'CREATE DATABASE')";
                    // True only when the query returns 1; 0 or NULL give false.
                    return db.ExecuteQuery<int?>(sql).FirstOrDefault() == 1;
                }
            }
        }

    public bool ApplicationHasNormalDbPermissions
        {
            get
            {
                using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
                {
                    // Checks SELECT, UPDATE, INSERT and DELETE on the current database, and the
                    // result is true only if all four return 1. For example, SELECT 1 and UPDATE 0
                    // set hasUpdatePermission to 0, so the later & with the INSERT and DELETE
                    // results stays 0. The UPDATE query is skipped when SELECT fails, but the
                    // INSERT and DELETE queries always run.
                    var sql = "SELECT HAS_PERMS_BY_NAME('[' + db_name() + ']', 'DATABASE', 'SELECT')";
                    bool hasSelectPermission = db.ExecuteQuery<int?>(sql).FirstOrDefault() == 1;
                    sql = "SELECT HAS_PERMS_BY_NAME('[' + db_name() + ']', 'DATABASE', 'UPDATE')";
                    int hasUpdatePermission = (hasSelectPermission && db.ExecuteQuery<int?>(sql).FirstOrDefault() == 1) ? 1 : 0;
                    sql = "SELECT HAS_PERMS_BY_NAME('[' + db_name() + ']', 'DATABASE', 'INSERT')";
                    int hasInsertPermission = hasUpdatePermission & (db.ExecuteQuery<int?>(sql).FirstOrDefault()== 1?1:0);
                    sql = "SELECT HAS_PERMS_BY_NAME('[' + db_name() + ']', 'DATABASE', 'DELETE')";
                    return (hasInsertPermission & (db.ExecuteQuery<int?>(sql).FirstOrDefault()== 1?1:0)) != 0;
                }
            }
        }

        /// <summary>
        /// These backup and what's-new settings are read through the cached Config, like Get.
        /// </summary>
        public bool AutomaticDatabaseBackup => this.GetBool("System.AutomaticBackup");

        public int? DatabaseBackupTime => this.GetIntItem("System.DatabaseBackupTime");

        public int? DatabaseBackupTimeout => this.GetIntItem("System.DatabaseBackupTimeout");

        public string DatabaseBackupFolder => this.Get("System.DatabaseBackupFolder");

        public bool SendWhatsNewText => this.GetBool("System.SendWhatsNewText");

        public string WhatsNewTextUrl => this.Get("System.WhatsNewTextUrl");

        public string ValidateDatabaseBackupFolder(string folder)
        {
            // Stays null when every step succeeds; otherwise it takes the message of the first
            // exception thrown.
            string message = null;

            try
            {
                if (!Path.IsPathRooted(folder))
                {
                    // For example, "Backups" with base directory C:\App\ becomes C:\App\Backups.
                    folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
                }

                // Uses its own connection built from the configured connection string. One command
                // is reused for every step, and each step overwrites CommandText.
                using (var conn = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        conn.Open();
                        bool exists = false;
                        bool isDir = false;

                        // xp_fileexist returns one row: column 0 says a file exists and column 1
                        // says it is a directory, both as seen by the SQL Server service on its
                        // own machine.
                        cmd.CommandText = $"xp_fileexist '{EscapeSqlLiteral(folder)}'";
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                exists = reader.GetByte(0) == 1;
                                isDir = reader.GetByte(1) == 1;
                            }
                        }

                        // The folder is created only when neither flag is set.
                        if (!exists && !isDir)
                        {
                            CreateFolder(folder, cmd);
                        }

                        // A real backup shows whether SQL Server can write to the folder.
                        this.TryBackup(folder, cmd);
                    }
                }
            }
            catch (Exception e)
            {
                message = e.Message;
            }

            return message;
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value stays inside a T-SQL literal, e.g. O'Brien
            // becomes O''Brien; null stays null.
            return value?.Replace("'", "''");
        }

        private static void CreateFolder(string folder, SqlCommand cmd)
        {
            try
            {
                // xp_create_subdir runs as the SQL Server service account. Any failure is rethrown
                // with a hint and the original exception as the inner one.
                cmd.CommandText = $"xp_create_subdir '{EscapeSqlLiteral(folder)}'";
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception($"Folder does not exist and cannot be created.  Most likely, the user running the SQL Server service does not have the needed file system privileges.\nError details: {ex.Message}", ex);
            }
        }

        private void TryBackup(string folder, SqlCommand cmd)
        {
            try
            {
                // Uses a fixed file name, so each validation writes over the previous test file.
                string filename = Path.Combine(folder, "master.bak");

                // INIT overwrites existing backup sets in the file, SKIP skips expiration checks,
                // and COPY_ONLY keeps this test backup out of the regular backup chain.
                cmd.CommandText = $"backup database master to disk='{EscapeSqlLiteral(filename)}' WITH INIT,SKIP,COPY_ONLY";
                cmd.ExecuteNonQuery();
                // This process checks its own write access only when the folder path means the
                // same place for both processes, which is when SQL Server runs on this machine.
                if (this.IsSqlServerRunningOnThisMachine(cmd))
                {
                    CheckBackupFolderAccess(filename);
                }

                // Removes the test backup file; a delete error is also wrapped by the catch below.
                cmd.CommandText = $"EXEC xp_delete_file 0,'{EscapeSqlLiteral(filename)}'";
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception($"Cannot backup to this folder.  Most likely, the user running the SQL Server service or the user running the FM server service do not have the needed file system privileges.\nError details: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Checks if the user under which the server is running has write access
        /// to the backup folder
        /// </summary>
        /// <param name="filename">
        /// Backup file whose folder is to be checked
        /// </param>
        private static void CheckBackupFolderAccess(string filename)
        {
            // The file is deleted when the stream is disposed. A failure to create it propagates
            // to TryBackup, which wraps it.
            string s = Path.Combine(Path.GetDirectoryName(filename), "test.123");

            using (File.Create(s, 100, FileOptions.DeleteOnClose))
            {
            }
        }

        private bool IsSqlServerRunningOnThisMachine(SqlCommand cmd)
        {
            cmd.CommandText = "SELECT CAST(SERVERPROPERTY('MachineName') AS nvarchar(128))";
            // Compares the machine name of the SQL Server instance with this machine's name; a
            // null result would throw here.
            string result = ((string)cmd.ExecuteScalar()).ToUpper();
            // Both names are upper-cased, so "sqlhost" and "SQLHOST" match; any other difference
            // means a remote server.
            string machineName = this.resolveHostName.ComputerName.ToUpper();

            return result == machineName;
        }

        public List<string> GetFmDatabasesOnServer()
        {
            using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
            {
                // Lists, by name, only the databases the current login can access.
                var dbNames = db.ExecuteQuery<string>(@"SELECT Name
                                                      FROM master.dbo.sysdatabases
                                                      WHERE
                                                      ISNULL(HAS_DBACCESS (Name),0)=1
                                                      ORDER BY Name")
                                                    .ToList();

                var list = new List<string>();
                foreach (string dbName in dbNames)
                {
                    // An error for one database leaves it out of the list without stopping the
                    // scan.
                    try
                    {
                        // A database counts as an FM database when it holds the user table
                        // dbo.RetryLimitReachedMessages. QUOTENAME brackets the name, and
                        // EscapeSqlLiteral stops a quote in the name from closing the literal.
                        var isFmDb = db.ExecuteQuery<bool>(
                              $"select cast(CASE WHEN OBJECT_ID(QUOTENAME('{EscapeSqlLiteral(dbName)}') + '.[dbo].[RetryLimitReachedMessages]', 'U') IS NOT NULL THEN 1 ELSE 0 END as bit)")
                          .First();

                        if (isFmDb)
                        {
                            list.Add(dbName);
                        }
                    }
                    catch (Exception)
                    {
                        // Skip
                    }
                }

                return list;
            }
        }

        public bool UpdateDriftsleverandor(Driftsleverandor driftsleverandor)
        {
            bool changed = false;
            // A null supplier writes nothing and returns false.
            if (driftsleverandor != null)
            {
                // Compares against the cached Config. Any flag value other than "0", including a
                // missing key, counts as changed, as does any of the four fields differing. If
                // everything matches, nothing is written.
                changed =
                    (this.Get("OperationSupplier.IsManuallyRegistered") != "0")
                    || (this.Get("OperationSupplier.Name") != driftsleverandor.LeverandorNavn)
                    || (this.Get("OperationSupplier.Contact") != driftsleverandor.KontaktNavn)
                    || (this.Get("OperationSupplier.Email") != driftsleverandor.KontaktEpost)
                    || (this.Get("OperationSupplier.Phone") != driftsleverandor.KontaktTelefon);
                if (changed)
                {
                    using (var db = this.dataContextProvider.GetNewDataContext())
                    {
                        // Writes all five keys together, including a flag of "0" that marks the
                        // supplier as not manually registered.
                        Save(db, "OperationSupplier.IsManuallyRegistered", "0");
                        Save(db, "OperationSupplier.Name", driftsleverandor.LeverandorNavn);
                        Save(db, "OperationSupplier.Contact", driftsleverandor.KontaktNavn);
                        Save(db, "OperationSupplier.Email", driftsleverandor.KontaktEpost);
                        Save(db, "OperationSupplier.Phone", driftsleverandor.KontaktTelefon);

                        this.ClearCache();
                        db.SubmitChanges();
                    }
                }
            }

            return changed;
        }
    }
}
