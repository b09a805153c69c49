/*
 * Holds a unit symbol, its description, and the physical quantity it measures with that quantity's
 * description; all four are set in the constructor and stay writable.
 */
namespace FM.Common.DataModel
{
    public class UnitType : IUnitType
    {
        public UnitType(string unit, string description, string physicalQuantity, string physicalQuantityDescription)
        {
            Unit = unit;
            Description = description;
            PhysicalQuantity = physicalQuantity;
            PhysicalQuantityDescription = physicalQuantityDescription;
        }
		
		public string Unit { get; set; }
		public string Description { get; set; }
		public string PhysicalQuantity { get; set; }
		public string PhysicalQuantityDescription { get; set; }
    }
}
