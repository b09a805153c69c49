/*
 * Finds migration task classes in one assembly by reflection and groups them by the version number
 * taken from their attribute; subclasses choose the task interface and the attribute type. Both
 * public methods first call InitializeIfNeeded, which builds the version map under a lock the
 * first time, so the scan is lazy and runs at most once per instance. GetTasks then resolves an
 * instance of each type registered for the requested version through the service locator, so
 * construction and dependencies are left to the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FM.Common.Framework;

namespace FM.Core.Framework.DatabaseMigration
{
    public abstract class CodeBasedMigrationTaskProvider
    {
        private readonly object lockObject = new object();
        private readonly Assembly assembly;
        private readonly IServiceLocator serviceLocator;

        /// <summary>
        /// Null until the first InitializeIfNeeded call; after that it maps each version to its
        /// task types, in the order GetTypes returned them.
        /// </summary>
        protected IDictionary<int, IList<Type>> taskTypesByVersion;
        /// <summary>
        /// Stays 0 when no attributed type exists, so a provider without tasks never raises the
        /// required version.
        /// </summary>
        private int mostRecentVersion;

        public CodeBasedMigrationTaskProvider(Assembly assembly, IServiceLocator serviceLocator)
        {
            this.assembly = assembly;
            this.serviceLocator = serviceLocator;
        }

        protected abstract Type GetAttributeTypeFilter();
        protected abstract Type GetTypeOfTask();

        public int GetMostRecentVersion()
        {
            InitializeIfNeeded();

            return mostRecentVersion;
        }

        public IList<IMigrationTask> GetTasks(int version)
        {
            var tasks = new List<IMigrationTask>();

            InitializeIfNeeded();

            if (taskTypesByVersion.ContainsKey(version))
            {
                // A version with no task types yields an empty list, not null, so the runner can
                // concatenate results from several providers.
                tasks.AddRange(taskTypesByVersion[version].Select(taskType => (IMigrationTask)serviceLocator.Get(taskType)));
            }

            return tasks;
        }

        private void InitializeIfNeeded()
        {
            // The null check and the population happen together under the lock, so two threads
            // calling at once cannot both scan the assembly.
            lock (lockObject)
            {
                if (taskTypesByVersion == null)
                {
                    taskTypesByVersion = new Dictionary<int, IList<Type>>();

                    // This matches every type assignable to the task interface, including the
                    // interface itself; only types that carry the version attribute are kept
                    // below.
                    var taskTypes = assembly.GetTypes().Where(x => GetTypeOfTask().IsAssignableFrom(x));
                    foreach (var taskType in taskTypes)
                    {
                        // Only the first attribute of the filter type counts, and attributes
                        // inherited from base classes are ignored because inherit is false.
                        var versionAttribute = taskType.GetCustomAttributes(GetAttributeTypeFilter(), false).Cast<MigrationForVersionAttribute>().FirstOrDefault();
                        if (versionAttribute != null)
                        {
                            if (!taskTypesByVersion.ContainsKey(versionAttribute.Version))
                            {
                                taskTypesByVersion[versionAttribute.Version] = new List<Type>();

                                // The maximum only needs updating when a version is first seen;
                                // for example, attributes 3, 7 and 5 leave mostRecentVersion at 7.
                                mostRecentVersion = Math.Max(mostRecentVersion, versionAttribute.Version);
                            }

                            taskTypesByVersion[versionAttribute.Version].Add(taskType);
                        }
                    }
                }
            }
        }
    }
}
