/*
 * Checks one VibItem for a patient and user, yielding DataWarning results; flags mark import runs
 * and renewals, the latter off by default.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IRefusjonValidityChecker
    {
        IEnumerable<DataWarning> Check(VibItem vibItem, PatientItem patientItem, User user, bool isImporting, bool vibItemBeingRenewed = false);
    }
}
