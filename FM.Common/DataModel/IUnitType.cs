/*
 * A unit with its description and the physical quantity it belongs to, each given as a string.
 */
namespace FM.Common.DataModel
{
    public interface IUnitType
    {
        string Unit { get; set; }

        string Description { get; set; }

        string PhysicalQuantity { get; set; }

        string PhysicalQuantityDescription { get; set; }
    }
}
