/*
 * A scheduled task that resolves IRfVerify on each run and calls CheckSystemVersionAndSendRFVerify
 * with true. It also exposes a randomized default time of day for the schedule, with
 * UseTransactionScope set to true.
 */
using System;
using FM.Common.Framework;
using VALMEBEX.Common.Utilities;
using FM.Common.Utilities;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Framework.ScheduleManager;

namespace FM.Core.AppServer.ScheduledTasks
{
    public class SendRfVerifyMessageTask : ITask
    {
        private const string TaskName = "Send Rf Verify message.";
        private readonly IServiceLocator serviceLocator;

        public SendRfVerifyMessageTask(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Start and end of the window passed to RandomizeUpdateTime: 0 and 6 hours.
        /// </summary>
        private static readonly TimeSpan DefaultUpdatePeriodStartTime = TimeSpan.FromHours(0);
        private static readonly TimeSpan DefaultUpdatePeriodEndTime = TimeSpan.FromHours(6);
        /// <summary>
        /// A static field initializer runs once, when the type is initialized, so the randomized
        /// time within the 0 to 6 hour window is chosen once and stays the same for the life of the
        /// process.
        /// </summary>
        public static TimeSpan DefaultTimeOfDay = TimeConversions.RandomizeUpdateTime(DefaultUpdatePeriodStartTime, DefaultUpdatePeriodEndTime).Value;
        public void Initialize()
        {
        }

        public void Run()
        {
            //Execute send of RfVerify
            var rfVerify = serviceLocator.Get<IRfVerify>();
            rfVerify.CheckSystemVersionAndSendRFVerify(true);
        }

        public string Name
        {
            get => TaskName;
            set
            {
            }
        }

        public bool UseTransactionScope => true;
    }
}
