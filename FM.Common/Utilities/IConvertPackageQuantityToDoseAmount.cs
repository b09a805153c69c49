/*
 * Converts a package PhysicalQuantity into a dose amount, given a galenic form and a dose unit.
 */
using FM.Common.DataModel;

namespace FM.Common.Utilities
{
    public interface IConvertPackageQuantityToDoseAmount
    {
        PhysicalQuantity Convert(PhysicalQuantity packageQuantity, CodedValue galenicForm, CodedValue doseUnit);
    }
}
