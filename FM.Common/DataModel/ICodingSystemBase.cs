/*
 * ICodingSystemBase gives an OID, a flag for absent Fest data and the raw Element list;
 * ICodingSystem<T> adds a typed list and lookup by value.
 */
using FM.Common.DataModel.M30.V2013_10_08;
using System.Collections.Generic;

namespace FM.Common.DataModel
{
	public interface ICodingSystemBase
	{
		string Oid { get; }
		bool FestDataIsNull { get; }
		IList<Element> AllElements { get; }
	}

	public interface ICodingSystem<T> : ICodingSystemBase
		where T : class
	{
		IList<T> All { get; }
		T FromValue(string value);
	}
}
