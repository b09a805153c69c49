/*
 * Contract that checks a single VibItem and returns zero or more BloodsugarTestNumbersWarning
 * results.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IBloodsugarTestChecker
    {
        IEnumerable<BloodsugarTestNumbersWarning> Check(VibItem vibItem);
    }
}
