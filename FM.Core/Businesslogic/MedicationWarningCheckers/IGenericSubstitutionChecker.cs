/*
 * Checks one VibItem and returns a single GenericSubstitutionWarning rather than a sequence.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IGenericSubstitutionChecker
    {
        GenericSubstitutionWarning Check(VibItem vibItem);
    }
}
