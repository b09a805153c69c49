/*
 * Holds an on/off flag and an integer time of day for a scheduled organization update, sent as a
 * WCF data contract.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Admin
{
    [DataContract]
    public class OrganizationUpdateConfigurationData
    {

        [DataMember]
        public bool IsScheduleEnabled { get; set; }

        [DataMember]
        public int UpdateTimeOfDay { get; set; }
    }
}
