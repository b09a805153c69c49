/*
 * Internal contract for a settable nullable double V paired with a string U.
 */
namespace FM.Common.DataModel
{
    internal interface IPhysicalQuantity
    {
        double? V { get; set; }
        string U { get; set; }
    }
}
