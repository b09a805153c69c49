/*
 * One conversion-table row: a Representation string tied to a unit type and a scale.
 */
namespace FM.Common.DataModel
{
    public interface IUnitConversionTableLine
    {
        string Representation { get; set; }

        IUnitType Unit { get; set; }

        IUnitScale Scale { get; set; }
    }
}
