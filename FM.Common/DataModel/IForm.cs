namespace FM.Common.DataModel
{
	/// <summary>
	/// Attributes on this interface are no longer important as values in this class
	/// is replaced by values published by Fest each year
	/// </summary>
	public interface IForm :
		ICodingSystem<CodedValue>,
		ICodingSystemBase
	{
		/// <summary>
		/// Values come from Fest data; only these forms have named shortcuts.
		/// </summary>
		CodedValue Brusegranulat { get; }
		CodedValue Mikstur { get; }
		CodedValue NotSpecified { get; }
	}
}
