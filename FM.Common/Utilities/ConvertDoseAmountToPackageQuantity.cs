/*
 * Turns a dose amount into a whole number of packages, using the mapping table inherited from
 * ConverterBase. It finds the package size unit whose V equals the prescription unit, then the
 * entry for the dose unit, then checks the galenic form. If any step fails, the result is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Common.Utilities
{
    public class ConvertDoseAmountToPackageQuantity : ConverterBase, IConvertDoseAmountToPackageQuantity
    {
        public ConvertDoseAmountToPackageQuantity(ICodingSystems codingSystems)
            : base(codingSystems)
        {
        }

        public int? Convert(int doseAmount, CodedValue galenicForm, CodedValue doseUnit, string prescriptionUnit)
        {
            CodedValue packageSizeUnit = codingSystems.PackageSizeUnit.All
                .Where(unit => unit.V == prescriptionUnit)
                .FirstOrDefault();

            if (packageSizeUnit == null || !AllMappings.ContainsKey(packageSizeUnit))
                return null;

            Dictionary<CodedValue, Tuple<CodedValue, int>> pMap = AllMappings[packageSizeUnit];
            if (doseUnit == null || !pMap.ContainsKey(doseUnit))
                return null;

            var t = pMap[doseUnit];
            // A mapping that names a form applies only to that form; a mapping with a null form
            // applies to any form.
            if (t.Item1 != null && t.Item1 != galenicForm)
                return null;

            decimal items = (decimal)t.Item2;

            // Divides in decimal and rounds up, so a part package counts as a whole one: 1500
            // against the L mapping (1000 ml) gives 1.5, returned as 2.
            return (int)Math.Ceiling(doseAmount / items);
        }
    }
}
