/*
 * Declares two ways to open a medication warning selector: one for interaction warnings, one for a
 * cave warning with its handled caves and identifiers.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Client.View.Presenters
{
    public interface IS110SelectMedicationWarningPresenter
    {
        bool OpenMedicationWarningSelector(List<InteractionWarningBase> warnings);
        bool OpenMedicationWarningSelector(CaveWarning warning, List<HandledCave> handledCaves, System.Guid treatmentId, System.Guid? externalId);
    }
}
