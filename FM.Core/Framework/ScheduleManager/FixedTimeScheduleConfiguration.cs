using System;
using System.Collections.Generic;

namespace FM.Core.Framework.ScheduleManager
{
    public class FixedTimeScheduleConfiguration : IFixedTimeScheduleConfiguration
    {
        public IList<DayOfWeek> WeekDays { get; set; }

        /// <summary>
        /// Null if schedule should not be run
        /// </summary>
        public TimeSpan? UpdateTimeOfDay { get; set; }

        /// <summary>
        /// Last time when schedule was run.
        /// </summary>
        public DateTime? LastUpdate { get; set; }

        /// <summary>
        /// Set to true if a run should start then server is started
        /// </summary>
        public bool RunWhenServerStarts { get; set; }

        /// <summary>
        /// Schedule is run on service start if the last run is longer ago than 
        /// this threshold.
        /// </summary>
        public TimeSpan? ServerStartThreshold { get; set; }
    }
}
