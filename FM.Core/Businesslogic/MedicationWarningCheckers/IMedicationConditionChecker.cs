/*
 * Checks one VibItem and yields zero or more MedicationConditionWarning results.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IMedicationConditionChecker
    {
        IEnumerable<MedicationConditionWarning> Check(VibItem vibItem);
    }
}
