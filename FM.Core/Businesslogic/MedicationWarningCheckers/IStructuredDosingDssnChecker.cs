/*
 * Checks one VibItem, with an import flag, and returns a single StructuredDosingConversionWarning.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IStructuredDosingDssnChecker
    {
        StructuredDosingConversionWarning Check(VibItem vibItem, bool isImporting);
    }
}
