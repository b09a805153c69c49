using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
	[DataContract]
	public enum ArItemValidity
	{
		[EnumMember]
		Valid,
		[EnumMember]
		NeedsVerification,
		[EnumMember]
		Invalid,
		// Members the callers in the other parts name (appended; values follow on in declared order).
		[EnumMember]
		Answer_from_cache_notified_to_be_deleted,
		[EnumMember]
		Answer_from_cache_notified_to_be_updated,
		[EnumMember]
		Current,
		[EnumMember]
		Updating,
	}
}
