/*
 * A data contract enum sent by name; Valid comes first, so an unset validity reads as Valid.
 */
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
		[EnumMember]
		Updating,
		[EnumMember]
		Answer_from_cache_notified_to_be_deleted,
		[EnumMember]
		Answer_from_cache_notified_to_be_updated,
		[EnumMember]
		Current
	}
}
