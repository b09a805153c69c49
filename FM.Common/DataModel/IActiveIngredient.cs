/*
 * Active ingredient reduced to a read-only VirkestoffId and name.
 */
namespace FM.Common.DataModel
{
	public interface IActiveIngredient
	{
		string VirkestoffId { get; }
		string Name { get; }
	}
}
