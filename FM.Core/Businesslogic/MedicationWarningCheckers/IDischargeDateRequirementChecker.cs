/*
 * Checks one patient's VibItem and yields DataWarning results; the admission time may be null and
 * isImporting marks an import run.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IDischargeDateRequirementChecker
    {
        IEnumerable<DataWarning> Check(
            PatientItem patient,
            VibItem item,
            bool isImporting,
            DateTime? admissionDateTime);
    }
}
