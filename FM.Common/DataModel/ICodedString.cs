/*
 * A pair of settable strings, DN and V; ICodedValue repeats both without extending this interface.
 */
namespace FM.Common.DataModel
{
	public interface ICodedString
	{
		string DN { get; set; }
		string V { get; set; }
	}
}
