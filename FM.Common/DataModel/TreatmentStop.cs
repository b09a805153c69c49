/*
 * Records how and when a treatment was stopped and decides, against an IClock, whether the stop is
 * in effect. The instance IsStopped passes its own fields to the static overload, which weighs the
 * stop date, the persisted stop time and an active stop by the user on the stop date.
 * StoppedExternallyToday builds on IsStopped with the user check switched off and adds conditions
 * on who acted, when, and the item's state.
 */
namespace FM.Common.DataModel
{
    using FM.Common.Framework;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class TreatmentStop
    {
        /// <summary>
        /// With no stopTime, PersistedStopDateTime stays null while StopDate becomes
        /// DateTime.MinValue, the date part of the default value.
        /// </summary>
        public TreatmentStop(DateTime? stopTime = null)
        {
            this.PersistedStopDateTime = stopTime;
            this.StopDate = stopTime.GetValueOrDefault().Date;
        }
#pragma warning disable 1591
        [DataMember]
        public DateTime? PersistedStopDateTime { get; private set; }

        [DataMember]
        public DateTime StopDate { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public DateTime ActionTime { get; set; }

        [DataMember]
        public bool StoppedActivelyByUser { get; set; }

        [DataMember]
        public Guid DiscontinuationId { get; set; }

        [DataMember]
        public Guid? StoppedByUserId { get; set; }

        [DataMember]
        public CodedString Reason { get; set; }

        [DataMember]
        public string StoppedByExternalName { get; set; }

        /// <summary>
        /// The instance always passes a non-null StopDate, so the null stopDate branch is reachable
        /// only through direct calls to the static overload.
        /// </summary>
        public bool IsStopped(IClock clock, bool ignoreUser=false)
        {
            return IsStopped(clock, this.StopDate, this.PersistedStopDateTime, this.ActionTime, this.StoppedActivelyByUser, ignoreUser);
        }

        public static bool IsStopped(IClock clock, DateTime? stopDate, DateTime? persistedStopDate, DateTime? actionTime, bool stoppedActivelyByUser, bool ignoreUser)
        {
            // result means still running; it starts true and is negated on return, so a null
            // stopDate gives not stopped.
            var result = true;

            if (stopDate != null)
            {
                // Still running while the stop date lies in the future
                result = stopDate.Value.Date > clock.Today;
                // Compares the whole value, so it matches only a stopDate without a time part.
                // Example: stop date today, persisted time 08:00 and Now 10:00 makes it stopped,
                // while a null persisted time or one after Now keeps it running.
                if (!result &&
                    stopDate == clock.Today)
                {
                    // Stop date is today: check the persisted stop time
                    result =
                        persistedStopDate == null || persistedStopDate == clock.Today ||
                        persistedStopDate > clock.Now;
                }

                // A running result turns to stopped when the user stopped it actively with an
                // actionTime on the stop date itself, e.g. stop date today, persisted time null,
                // active stop today.
                if (!ignoreUser)
                {
                    // Then check if stopped by user
                    result = result &&
                        !(stoppedActivelyByUser && actionTime != DateTime.MinValue && actionTime.HasValue &&
                        actionTime.Value.Date == stopDate.Value.Date);
                }
            }

            return !result;
        }

        public bool StoppedExternallyToday(IClock clock, CodedString vibItemState, bool registration, DateTime? lastReceivedM251Time)
        {

            // Counts only a stop not made by the user: stopped ignoring the user flag, ActionTime
            // dated today, some M251 time received, and either a RecalledRf or NotInRf item state
            // or registration set.
            if (this.IsStopped(clock, ignoreUser: true)
                && this.StoppedActivelyByUser == false
                && this.ActionTime.Date == clock.Today
                && lastReceivedM251Time != null
                && ((vibItemState == VibItemStates.RecalledRf || vibItemState == VibItemStates.NotInRf) || registration))
            {
                return true;
            }

            return false;
        }

#pragma warning restore 1591
    }
}
