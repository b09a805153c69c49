/*
 * Turns a package quantity into a dose amount. It matches the quantity's unit text against the
 * package size codes, finds the dose unit's mapping in ConverterBase.AllMappings, checks the
 * galenic form, and multiplies by the mapping factor. It returns null as soon as any step has no
 * match.
 */
using System;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Common.Utilities
{
    public class ConvertPackageQuantityToDoseAmount : ConverterBase, IConvertPackageQuantityToDoseAmount
    {
        public ConvertPackageQuantityToDoseAmount(ICodingSystems codingSystems)
            : base(codingSystems)
        {
        }

        public PhysicalQuantity Convert(PhysicalQuantity packageQuantity, CodedValue galenicForm, CodedValue doseUnit)
        {
            // A missing quantity or a blank unit cannot be matched to a package size code, so the
            // method returns early.
            if (packageQuantity == null || string.IsNullOrWhiteSpace(packageQuantity.U))
                return null;

            CodedValue packageSizeUnit = codingSystems.PackageSizeUnit.All
                .Where(unit => unit.V == packageQuantity.U)
                .FirstOrDefault();

            if (packageSizeUnit == null || !AllMappings.ContainsKey(packageSizeUnit))
                return null;

            var pMap = AllMappings[packageSizeUnit];
            if (doseUnit == null || !pMap.ContainsKey(doseUnit))
                return null;

            var t = pMap[doseUnit];
            if (t.Item1 != null && t.Item1 != galenicForm)
                return null;

            int items = t.Item2;
            // The result takes the dose unit's DN as its unit; for example, V = 2 in L with the Ml
            // dose unit gives V = 2 * 1000 = 2000.
            var pq = new PhysicalQuantity {U = doseUnit.DN, V = packageQuantity.V * items};
            return pq;
        }
    }
}
