/*
 * Builds one table line for every pairing of a unit scale with a unit type and labels each line
 * with the scale symbol written before the unit.
 */
using System.Collections.Generic;
using System.Linq;

namespace FM.Common.DataModel
{
    public class UnitConversionTableLine : IUnitConversionTableLine
    {
        public string Representation { get; set; }
        public IUnitType Unit { get; set; }
        public IUnitScale Scale { get; set; }

        public UnitConversionTableLine(string representation, IUnitType unit, IUnitScale scale)
        {
            Representation = representation;
            Unit = unit;
            Scale = scale;
        }
    }

    public static class UnitConversionTable
    {
        /// <summary>
        /// Built once at type load; a scale 'm' with unit 'g' gives 'mg', and the line count is the
        /// scale count times the unit count.
        /// </summary>
        public static readonly IEnumerable<IUnitConversionTableLine> All = new List<IUnitConversionTableLine>
            (from unit in UnitTypes.All from scale in UnitScales.All select new UnitConversionTableLine(scale.Symbol + unit.Unit, unit, scale));
    }
}
