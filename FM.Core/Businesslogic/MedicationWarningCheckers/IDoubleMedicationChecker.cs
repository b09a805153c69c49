/*
 * Double-medication checks in four shapes: search results against current medications, one new
 * medication against current ones, a list of checkable items, or a medication list into
 * InteractionCheckResult entries.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IDoubleMedicationChecker
    {
        void Check(IList<MedicineSearchResultItem> searchResultItems, IList<InteractionMedication> currentMedications);
        /// <summary>
        /// This is the only overload that returns warnings directly.
        /// </summary>
        IEnumerable<DoubleMedicationWarning> Check(InteractionMedication newMedication, IList<InteractionMedication> currentMedications);
        void Check(IList<IDoubleMedicationCheckable> items);

        IList<InteractionCheckResult> Check(IList<InteractionMedication> medications);
    }
}
