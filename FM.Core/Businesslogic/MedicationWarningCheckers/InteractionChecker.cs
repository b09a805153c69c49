using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    /// <summary>
    /// The interactions FEST knows between medications (InteractionRepository holds the interaction data, the
    /// patient's handled marks and the "interactions unknown" entries): on the items of a medication list, on a list of
    /// medications, or between one new medication and the current ones.
    /// </summary>
    public class InteractionChecker : IInteractionChecker
    {
        private readonly IInteractionRepository interactionRepository;

        public InteractionChecker(IInteractionRepository interactionRepository)
        {
            this.interactionRepository = interactionRepository;
        }

        /// <summary>
        /// Sets the interaction lists and flags of each medication item (LibItemInfo) of the list; nutrition and
        /// consumables items (NibItemInfo, FibItemInfo) have no interactions.
        /// </summary>
        public void CheckInteractions(IList<VibItemInfoBase> items)
        {
            this.interactionRepository.Check((items ?? new List<VibItemInfoBase>()).OfType<LibItemInfo>().ToList());
        }

        public IList<InteractionCheckResult> CheckInteractions(IList<InteractionMedication> medications)
        {
            return this.interactionRepository.Check(medications);
        }

        public IEnumerable<InteractionWarningBase> CheckInteractions(InteractionMedication newMedication, IList<InteractionMedication> currentMedications)
        {
            return this.interactionRepository.Check(newMedication, currentMedications);
        }
    }
}
