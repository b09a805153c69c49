/*
 * Declares opening the advanced structured dosing screen for a prescribable item. The call takes
 * its warnings, the current dosing, the other medications and the Kortdose choices. It returns the
 * resulting AdvancedStructuredDosingInfo.
 */
using System.Collections.Generic;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;

namespace FM.Client.View.Presenters
{
    public interface IS78AdvancedStructuredDosingPresenter
    {
        AdvancedStructuredDosingInfo Open(IS15PrescribableItem prescribableItem, MedicationWarnings medicationWarnings, AdvancedStructuredDosingInfo advancedStructuredDosing, IList<LibItemInfo> otherMedicationsList, KortdoseListWrapper kortdoseList, KortdoseAndDoseUnit selectedKortdose);
    }
}
