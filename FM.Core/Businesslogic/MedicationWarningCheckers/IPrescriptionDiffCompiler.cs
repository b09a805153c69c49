/*
 * Read-only view of one VibItem, its PrescriptionDiff and a HasDiff flag, layered on
 * IPrescriptionDiffVersion and consumed by the Legemiddel outdated-record checker.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IPrescriptionDiffCompiler : IPrescriptionDiffVersion
    {
        bool HasDiff { get; }
        VibItem VibItem { get; }
        PrescriptionDiff Diff { get; }
    }
}
