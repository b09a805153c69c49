/*
 * Four settable strings; it shares DN and V with ICodedString but does not inherit it, so neither
 * converts to the other.
 */
namespace FM.Common.DataModel
{
	public interface ICodedValue
	{
		string DN { get; set; }
		string V { get; set; }
		string S { get; set; }
		string OT { get; set; }
	}
}
