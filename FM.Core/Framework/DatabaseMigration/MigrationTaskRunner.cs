/*
 * Gathers the tasks for one version from every provider a subclass supplies, runs them in
 * ascending Priority order, and reports whether there were any.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.Core.Framework.DatabaseMigration
{
    public abstract class MigrationTaskRunner : IMigrationTaskRunner
    {
        protected abstract IEnumerable<IMigrationTaskProvider> GetAllProviders();

        public bool Migrate(IConsoleLogger logger, int version)
        {
            var tasks = new List<IMigrationTask>();

            foreach(var provider in GetAllProviders())
            {
                tasks.AddRange(provider.GetTasks(version));
            }

            var anyTasks = tasks.Any();

            // OrderBy is stable, so tasks with equal priority keep provider order; priorities 100,
            // 50, 100 run the 50 first, then the two 100s in their original order.
            foreach (var task in tasks.OrderBy(x => x.Priority))
            {
                logger.WritePadded(task.Name);

                try
                {
                    task.Execute(version);

                    logger.WriteDone();
                }
                catch(Exception)
                {
                    // The task is marked failed in the console output and the exception is
                    // rethrown, so the remaining tasks for this version do not run.
                    logger.WriteFail();
                    throw;
                }
            }

            return anyTasks;
        }
    }
}
