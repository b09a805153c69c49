/*
 * Interaction checks over three input shapes: VibItemInfoBase items with no return value, a
 * medication list yielding per-check results, or one new medication compared against the current
 * ones.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IInteractionChecker
    {
        void CheckInteractions(IList<VibItemInfoBase> items);
        IList<InteractionCheckResult> CheckInteractions(IList<InteractionMedication> medications);
        IEnumerable<InteractionWarningBase> CheckInteractions(InteractionMedication newMedication, IList<InteractionMedication> currentMedications);
    }
}
