/*
 * Stored IArItem with a settable Guid Id; Update takes an IArItem and returns an IArItemLocal.
 */
namespace FM.Common.DataModel
{
	public interface IArItemLocal : IArItem
	{
        System.Guid Id { get; set; }
        IArItemLocal Update(IArItem arItem);
	}
}
