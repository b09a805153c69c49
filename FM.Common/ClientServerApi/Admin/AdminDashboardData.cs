/*
 * Holds a snapshot of system counts, update dates and statuses for an admin dashboard, marked for
 * DataContractSerializer so every property and nested enum can be serialized by member name.
 * Values are only stored here; nothing is computed.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Admin
{
    [DataContract]
    public class AdminDashboardData
    {
        /// <summary>
        /// Each value carries EnumMember because the DataContractSerializer rejects enum values
        /// that lack it. An unassigned SystemMode defaults to 0, which is Staging.
        /// </summary>
        [DataContract]
        public enum SystemModes
        {
            [EnumMember]
            Staging,
            [EnumMember]
            Production
        }

        /// <summary>
        /// An unassigned FestUpdateStatus defaults to 0, InProgress, not Unknown or NeverExecuted.
        /// </summary>
        [DataContract]
        public enum FestUpdateStatuses
        {
            [EnumMember]
            InProgress,
            [EnumMember]
            Succeeded,
            [EnumMember]
            Failed,
            [EnumMember]
            NeverExecuted,
            [EnumMember]
            Unknown,
            [EnumMember]
            Successful
        }

        /// <summary>
        /// An unassigned ConfigurationStatus defaults to 0, which is Ok.
        /// </summary>
        [DataContract]
        public enum ConfigurationStatuses
        {
            [EnumMember]
            Ok,
            [EnumMember]
            Invalid
        } 

        [DataMember]
        public SystemModes SystemMode { get; set; }

        [DataMember]
        public string ServerAddress { get; set; }

        [DataMember]
        public int NumberOfPatients { get; set; }

        [DataMember]
        public int NumberOfPrescriptions { get; set; }

        [DataMember]
        public FestUpdateStatuses FestUpdateStatus { get; set; }

        /// <summary>
        /// Nullable, so a missing date can be left null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? FestUpdateStatusDate { get; set; }

        /// <summary>
        /// The version is carried as a nullable date, not as a string or number.
        /// </summary>
        [DataMember]
        public DateTime? CurrentFestVersion { get; set; }

        [DataMember]
        public DateTime? NextFestUpdate { get; set; }

        [DataMember]
        public int FailedIncomingMessagesLast24Hrs { get; set; }

        [DataMember]
        public int FailedOutgoingMessagesLast24Hrs { get; set; }

        [DataMember]
        public int IncomingMessagesLast24Hrs { get; set; }

        [DataMember]
        public int OutgoingMessagesLast24Hrs { get; set; }

        [DataMember]
        public int NumberOfActiveUsers { get; set; }

        [DataMember]
        public ConfigurationStatuses ConfigurationStatus { get; set; }
    }
}
