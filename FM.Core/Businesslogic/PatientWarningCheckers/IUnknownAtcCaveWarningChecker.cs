/*
 * Returns a single UnknownAtcCaveWarning for the given patient id, not a list.
 */
using FM.Common.DataModel.Warnings;
using System;

namespace FM.Core.Businesslogic.PatientWarningCheckers
{
    public interface IUnknownAtcCaveWarningChecker
    {
        UnknownAtcCaveWarning CheckForUnknownAtcCave(Guid patientId);
    }
}
