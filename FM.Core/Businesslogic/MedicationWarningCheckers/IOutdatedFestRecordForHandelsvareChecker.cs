/*
 * Checks one VibItem and returns zero or more general DataWarning results.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IOutdatedFestRecordForHandelsvareChecker
    {
        IEnumerable<DataWarning> Check(VibItem vibItem);
    }
}
