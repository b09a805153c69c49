/*
 * Carries Fest update settings and per-institution update results between client and server as WCF
 * data contracts. FestUpdateConfigurationData is a plain set of schedule fields, and a null
 * TimeSpan means that time has no value. InstitutionUpdateInfo reduces an organization hierarchy
 * log entry to a name, a start time and a status.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace FM.Common.ClientServerApi.Admin
{
    [DataContract]
    public class FestUpdateConfigurationData
    {
        [DataMember]
        public IList<DayOfWeek> WeekDays { get; set; }

        [DataMember]
        public TimeSpan? UpdatePeriodStartTime { get; set; }

        [DataMember]
        public TimeSpan? UpdatePeriodEndTime { get; set; }

        [DataMember]
        public TimeSpan? UpdateTimeOfDay { get; set; }

        [DataMember]
        public bool RunWhenServerStarts { get; set; }

        [DataMember]
        public TimeSpan? ServerStartThreshold { get; set; }

        [DataMember]
        public bool ForceFestFullUpdate { get; set; }
    }

    [DataContract]
    public class InstitutionUpdateInfo
    {
        /// <summary>
        /// DataContractSerializer does not run this constructor when it deserializes, so the status
        /// mapping below applies only to objects built in code.
        /// </summary>
        public InstitutionUpdateInfo(string name, OrganizationHierarchyUpdateLogItem logItem)
        {
            Name = name;

            if (logItem != null)
            {
                StartTime = logItem.StartTime;
                // Comparing with true means any other value maps to Failed, including null if the
                // flag is nullable; NeverExecuted is used only when no log item exists.
                Status = logItem.WasUpdateSuccessful == true ?
                    AdminDashboardData.FestUpdateStatuses.Succeeded :
                    AdminDashboardData.FestUpdateStatuses.Failed;
            }
            else
            {
                StartTime = null;
                Status = AdminDashboardData.FestUpdateStatuses.NeverExecuted;
            }
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime? StartTime { get; set; }

        [DataMember]
        public AdminDashboardData.FestUpdateStatuses Status { get; set; }
    }
}
