/*
 * Checks one VibItem's prescription history chain and yields DataWarning results.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IPrescriptionHistoryChainChecker
    {
        IEnumerable<DataWarning> Check(VibItem item);
    }
}
