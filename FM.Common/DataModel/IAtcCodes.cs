using System.Collections.Generic;

namespace FM.Common.DataModel
{
	/// <summary>
	/// Attributes on this interface are no longer important as values in this class
	/// is replaced by values published by Fest each year
	/// </summary>
	public interface IAtcCodes :
        ICodingSystem<CodedValue>,
		ICodingSystemBase
	{
		string GetName(string atcCode);
		Dictionary<string, CodedValue> GetCache();
	}
}
