/*
 * Declares filtering handled interactions out of a list of ClinicalWarning, given the popup
 * settings and the double-medication flag.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IFilterInteractionPopUpWarnings
    {
        IEnumerable<ClinicalWarning> FilterOutHandledInteractions(IList<ClinicalWarning> warnings, InteractionPopups interactionToShow, bool showDoubleMedicationWarnings);
    }
}
