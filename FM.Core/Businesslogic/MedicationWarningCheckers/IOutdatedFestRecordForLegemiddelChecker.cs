/*
 * Checks through an IPrescriptionDiffCompiler, which exposes the VibItem, its Diff and HasDiff,
 * and yields DataWarning results.
 */
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IOutdatedFestRecordForLegemiddelChecker
    {
        IEnumerable<DataWarning> Check(IPrescriptionDiffCompiler preDiffCompiler);
    }
}
