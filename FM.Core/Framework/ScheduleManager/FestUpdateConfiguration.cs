namespace FM.Core.Framework.ScheduleManager
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configuration of the update that is done from the feast web service.
    /// </summary>
    public class FestUpdateConfiguration : IFixedTimeScheduleConfiguration
    {
        /// <summary>
        /// Weekdays when the action should run.
        /// Applies only when <see cref="UpdateTimeOfDay"/> is set.
        /// </summary>
        public IList<DayOfWeek> WeekDays { get; set; }

        /// <summary>
        /// Specific time when the action should run on a specific weekday.
        /// Not applied when <see cref="RunWhenServerStarts"/> is set to <see langword="true"/>.
        /// </summary>
        public TimeSpan? UpdateTimeOfDay { get; set; }

        /// <summary>
        /// Date and time of the last update run. Usefull when <see cref="RunWhenServerStarts"/> is set to <see langword="true"/>.
        /// </summary>
        public DateTime? LastUpdate { get; set; }

        #region Configuration in case the update doesn't run in scheduled time

        /// <summary>
        /// Should the update run when server starts?
        /// </summary>
        public bool RunWhenServerStarts { get; set; }

        /// <summary>
        /// Period which should pass since <see cref="LastUpdate"/> before this action should run after start.
        /// </summary>
        public TimeSpan? ServerStartThreshold { get; set; }

        #endregion
    }
}
