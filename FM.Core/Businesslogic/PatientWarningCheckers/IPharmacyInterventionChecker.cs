/*
 * Checks one VibItem for intervention warnings and separately tests whether unhandled ones exist
 * that cannot be handled.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.PatientWarningCheckers
{
    public interface IPharmacyInterventionChecker
    {
        IEnumerable<InterventionMedicationWarning> Check(VibItem vibItem);
        bool HasUnhandledInterventionWarningsAndCannotHandleInterventions(VibItem vibItem);
    }
}
