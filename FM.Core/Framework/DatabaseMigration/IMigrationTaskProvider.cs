using System.Collections.Generic;

namespace FM.Core.Framework.DatabaseMigration
{
    /// <summary>
    /// Describes the factory providing migration tasks based on a database schema version.
    /// Typical consumers: <see cref="IMigrationTaskRunner"/>
    /// </summary>
    public interface IMigrationTaskProvider
    {
        /// <summary>
        /// Gets the most recent version.
        /// </summary>
        int GetMostRecentVersion();

        /// <summary>
        /// Gets the tasks which will update the provided version to <see cref="GetMostRecentVersion"/>.
        /// Returned tasks are sorted in order of <see cref="IMigrationTask.Priority"/>.
        /// </summary>
        IList<IMigrationTask> GetTasks(int version);
    }
}
