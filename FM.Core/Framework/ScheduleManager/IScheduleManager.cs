/*
 * Defines a component that is started and stopped and keeps schedules by name. Each schedule is
 * paired with a task list and a retry policy, and each schedule's next run time can be read back
 * as a nullable value.
 */
using System;
using System.Collections.Generic;

namespace FM.Core.Framework.ScheduleManager
{
    public interface IScheduleManager
    {
        int NumberOfRealSchedules { get; }

        void Start();

        void Stop();

        void AddSchedule(string name, ISchedule schedule, IEnumerable<ITask> tasks, ITaskRetryPolicy retryPolicy);

        void RestartSchedule(string name, ISchedule schedule, IEnumerable<ITask> tasks, ITaskRetryPolicy retryPolicy);

        void StopAndRemoveSchedule(string name);

        DateTime? GetNextRunTime(string scheduleName);
    }
}
