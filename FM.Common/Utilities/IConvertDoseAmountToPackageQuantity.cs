/*
 * Converts an int dose amount to a package quantity; the result is a nullable int, so it may be
 * null.
 */
using FM.Common.DataModel;

namespace FM.Common.Utilities
{
    public interface IConvertDoseAmountToPackageQuantity
    {
        int? Convert(int doseAmount, CodedValue galenicForm, CodedValue doseUnit, string prescriptionUnit);
    }
}
