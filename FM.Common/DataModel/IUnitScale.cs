/*
 * A unit scale: an integer Scale paired with its Symbol string.
 */
namespace FM.Common.DataModel
{
    public interface IUnitScale
    {
        int Scale { get; set; }

        string Symbol { get; set; }
    }
}
