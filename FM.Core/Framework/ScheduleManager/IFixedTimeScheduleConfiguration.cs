using System;
using System.Collections.Generic;

namespace FM.Core.Framework.ScheduleManager
{
    /// <summary>
    /// Schedule for a job that runs at a fixed time on chosen weekdays.
    /// </summary>
    public interface IFixedTimeScheduleConfiguration
    {
        /// <summary>
        /// A collection of the days (of the week) to run the job on.
        /// </summary>
        IList<DayOfWeek> WeekDays { get; set; }
        /// <summary>
        /// Time of day to run the job on the days in <see cref="WeekDays"/>
        /// </summary>
        TimeSpan? UpdateTimeOfDay { get; set; }
        /// <summary>
        /// The DateTime of the last update.
        /// </summary>
        DateTime? LastUpdate { get; set; }
        /// <summary>
        /// Indicates that running the job should be attempted immediately when the service starts.
        /// </summary>
        bool RunWhenServerStarts { get; set; }
        /// <summary>
        /// The TimeSpan describing how long into the server starting up is should still attempt to run the job.
        /// </summary>
        TimeSpan? ServerStartThreshold { get; set; }
    }
}
