using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// When a patient's data last changed (GetTimestampsForLatestPatientUpdates): its caves, its
    /// medication list (VIB) and the rates, and the latest of them; null where there is no change.
    /// </summary>
    [DataContract]
    public class PatientUpdateTimes
    {
        [DataMember]
        public DateTime? LastCaveUpdate { get; set; }

        [DataMember]
        public DateTime? LastVibUpdate { get; set; }

        [DataMember]
        public DateTime? RateUpdate { get; set; }

        /// <summary>The latest of the three.</summary>
        public DateTime? MaxTimestamp
        {
            get
            {
                DateTime? max = null;
                foreach (var time in new[] { LastCaveUpdate, LastVibUpdate, RateUpdate })
                {
                    if (time.HasValue && (!max.HasValue || time.Value > max.Value))
                    {
                        max = time;
                    }
                }
                return max;
            }
        }
    }
}
