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
		Invalid
	}
}
