/*
 * Turns the embedded resources of one assembly into schema migration tasks. Each resource whose
 * name matches the configured regex gets a version number from the first capture group, and its
 * text becomes that version's SQL script. Both public methods first call InitializeIfNeeded, which
 * builds the map under a lock the first time. GetTasks returns at most one
 * SqlScriptDatabaseSchemaMigrationTask per version, and two resources that map to the same version
 * make initialization throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using FM.Common.Framework;

namespace FM.Core.Framework.DatabaseMigration
{
    public class SqlScriptDatabaseSchemaMigrationTaskProvider : IDatabaseSchemaMigrationTaskProvider
    {
        private readonly object lockObject = new object();
        private readonly Assembly assembly;
        /// <summary>
        /// Pattern whose first capture group must hold the version number; resource names that do
        /// not match are ignored.
        /// </summary>
        private readonly string regex;
        private readonly IServiceLocator serviceLocator;

        private IDictionary<int, string> sqlScriptByVersion;
        /// <summary>
        /// Stays 0 when no resource name matches.
        /// </summary>
        private int mostRecentVersion;

        public SqlScriptDatabaseSchemaMigrationTaskProvider(Assembly assembly, string regex, IServiceLocator serviceLocator)
        {
            this.assembly = assembly;
            this.regex = regex;
            this.serviceLocator = serviceLocator;
        }

        public int GetMostRecentVersion()
        {
            InitializeIfNeeded();

            return mostRecentVersion;
        }

        public IList<IMigrationTask> GetTasks(int version)
        {
            InitializeIfNeeded();

            var tasks = new List<IMigrationTask>();

            // A version without a script gives an empty list.
            if (sqlScriptByVersion.ContainsKey(version))
            {
                tasks.Add(new SqlScriptDatabaseSchemaMigrationTask(version, sqlScriptByVersion[version], serviceLocator));
            }

            return tasks;
        }

        private void InitializeIfNeeded()
        {
            lock (lockObject)
            {
                if (sqlScriptByVersion == null)
                {
                    sqlScriptByVersion = new Dictionary<int, string>();

                    assembly.GetManifestResourceNames();

                    foreach (var resourceName in assembly.GetManifestResourceNames())
                    {
                        var version = ExtractVersion(resourceName);
                        if (version != null)
                        {
                            // Duplicate versions are rejected instead of overwritten, for example
                            // two resource names that both capture 7.
                            if (sqlScriptByVersion.ContainsKey(version.Value))
                            {
                                throw new InvalidOperationException(string.Format("Provider already has a script defined for version '{0}'", version));
                            }

                            // Each script is read in full during the scan, so every matching
                            // resource is loaded into memory on first use.
                            sqlScriptByVersion[version.Value] = LoadSqlScript(resourceName);

                            mostRecentVersion = Math.Max(mostRecentVersion, version.Value);
                        }
                    }
                }
            }
        }

        private int? ExtractVersion(string resourceName)
        {
            // Only the first match is used. With a pattern such as ^.*\.(\d+)\.sql$, a name ending
            // in .0042.sql gives 42; a captured group that is not an integer makes int.Parse
            // throw.
            foreach (var match in Regex.Matches(resourceName, regex))
            {
                return int.Parse(((Match)match).Groups[1].Value.Trim());
            }

            return null;
        }

        private string LoadSqlScript(string resourceName)
        {
            // Reads the whole resource as text; StreamReader defaults to UTF-8 and honours a
            // byte-order mark.
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                using (var reader = new System.IO.StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
