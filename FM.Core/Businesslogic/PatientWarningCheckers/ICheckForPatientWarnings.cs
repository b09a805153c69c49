/*
 * Gathers the PatientWarning list for one patient, identified by Guid.
 */
using FM.Common.DataModel.Warnings;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.PatientWarningCheckers
{
    public interface ICheckForPatientWarnings
{
        IList<PatientWarning> GetWarningsForPatient(Guid patientId);
    }
}
