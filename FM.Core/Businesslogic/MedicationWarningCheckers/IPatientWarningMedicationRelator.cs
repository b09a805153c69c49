/*
 * Internal contract that maps a PatientWarning to its related medication as a tuple of Guid,
 * VibItem and ILegemiddel.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    internal interface IPatientWarningMedicationRelator
    {
        Tuple<Guid, VibItem, ILegemiddel> GetRelatedMedication(PatientWarning patientWarning);
    }
}
