/*
 * Carries a snapshot of server status counts, update states and configuration flags as a data
 * contract. Every property marked DataMember and both nested enums travel when the object is
 * serialized. The class holds no logic, and nothing here fills it or reads it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
	[DataContract]
	public class AdminDashboardData
	{
		/// <summary>
		/// Both FestUpdateStatus and OrganizationUpdateStatus use this enum, so any new member
		/// needs its own EnumMember mark to be serialized under the contract.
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
			Unknown
		}

		[DataContract]
		public enum SystemModes
		{
			[EnumMember]
			Staging,
			[EnumMember]
			Production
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
		/// Nullable, so it stays null and is sent as null until a date is assigned.
		/// </summary>
		[DataMember]
		public DateTime? FestUpdateStatusDate { get; set; }

		/// <summary>
		/// Typed as a nullable DateTime rather than a string, so the version travels as a
		/// timestamp.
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
		public DateTime? OrganizationUpdateStatusDate { get; set; }

		[DataMember]
		public DateTime? NextOrganizationUpdate { get; set; }

		[DataMember]
		public bool AutomaticOrganizationUpdatesActive { get; set; }

		[DataMember]
		public FestUpdateStatuses OrganizationUpdateStatus { get; set; }

		/// <summary>
		/// The element type comes from the Admin namespace; the list stays null unless a caller
		/// assigns one.
		/// </summary>
		[DataMember]
		public List<Admin.InstitutionUpdateInfo> InstitutionsUpdateStatusReport { get; set; }

		[DataMember]
		public bool ShouldShowDatabaseMergeOption { get; set; }

		[DataMember]
		public bool HasConfiguredInstitutions { get; set; }

		[DataMember]
		public bool OperationSupplierConfigurationMissing { get; set; }
	}
}
