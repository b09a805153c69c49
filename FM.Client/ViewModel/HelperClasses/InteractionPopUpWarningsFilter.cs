using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Chooses which clinical warnings pop up for the user: interactions already handled (an active handling
    /// record) and interactions below the user's pop-up level (InteractionWarning.HideWarning) are left out,
    /// and double-medication warnings only show when the user wants them. Other warnings all show.
    /// </summary>
    public class InteractionPopUpWarningsFilter : IFilterInteractionPopUpWarnings
    {
        public IEnumerable<ClinicalWarning> FilterOutHandledInteractions(IList<ClinicalWarning> warnings, InteractionPopups interactionToShow, bool showDoubleMedicationWarnings)
        {
            return warnings.Where(warning => ShowWarning(warning, interactionToShow, showDoubleMedicationWarnings)).ToList();
        }

        private static bool ShowWarning(ClinicalWarning warning, InteractionPopups interactionToShow, bool showDoubleMedicationWarnings)
        {
            var handled = warning as HandledInteractionWarning;
            if (handled != null && handled.IsActive)
            {
                return false;
            }

            var interaction = warning as InteractionWarning;
            if (interaction != null)
            {
                return !interaction.HideWarning(interactionToShow);
            }

            if (warning is DoubleMedicationWarning)
            {
                return showDoubleMedicationWarnings;
            }

            return true;
        }
    }
}
