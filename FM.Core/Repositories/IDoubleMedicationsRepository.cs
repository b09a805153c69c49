using System;
using System.Collections.Generic;
using FM.Common.DataModel.Warnings;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Repository IDoubleMedicationsRepository
    /// </summary>
    public interface IDoubleMedicationsRepository
    {
        /// <summary>
        /// Sets all of the needed information if a warning is handled, should only be called if a warning pair is handled
        /// by the caller.
        /// </summary>
        /// <param name="treatment1Id">The treatment one identifier.</param>
        /// <param name="treatment2Id">The treatment two identifier.</param>
        /// <param name="treatment1MedicationName">Name of the treatment1 medication.  Optional only used if treatment is deleted.</param>
        /// <param name="treatment2MedicationName">Name of the treatment2 medication.  Optional only used if treatment is deleted. </param>
        /// <param name="isHandled">if set to <c>true</c> [handled].</param>
        /// <param name="additionalInfo">Optional additional information</param>
        /// <param name="approving">Set to true, if user selected an approving code (i.e. "Keep"), else false</param>
        /// <param name="knownId">The known identifier.</param>
        /// <param name="historyItem">History inactive item</param>
        /// <param name="isExternal">if set to <c>true</c> is external.</param>
        /// <returns>The GUID of the created record</returns>
        Guid SetHandledFlag(Guid treatment1Id, Guid treatment2Id, string treatment1MedicationName, string treatment2MedicationName, bool isHandled, 
            string additionalInfo, bool approving, Guid? knownId = null, InteractionWarningBase historyItem = null, bool isExternal = false);

        /// <summary>
        /// Removes "reviewed" double medication events if the medications have been changed.
        /// </summary>
        /// <param name="warnings">The double medication warnings.</param>
        /// <returns>An array of warnings that should remain.</returns>
        IEnumerable<DoubleMedicationWarning> Check(IEnumerable<DoubleMedicationWarning> warnings);
        
        /// <summary>
        /// Given a list of treatmentIDs find treatments with unhandled conditions
        /// </summary>
        /// <param name="treatmentIds">the list of treatment IDs to check for</param>
        /// <returns>a list paired treatment IDs to unhandled condition boolean</returns>
        IEnumerable<Tuple<Guid,bool>> CheckForTreatmentUnhandledConditions(IEnumerable<Guid> treatmentIds);

        /// <summary>
        /// Gets the handled treatment mitigation.
        /// </summary>
        /// <param name="treatmentId">The treatment identifier.</param>
        /// <returns></returns>
        List<LocalMitigation> GetHandledTreatmentMitigation(Guid treatmentId);

        /// <summary>
        /// Loads the handled double warning history.
        /// </summary>
        /// <param name="treatmentA">The treatment a.</param>
        /// <param name="treatmentB">The treatment b.</param>
        /// <returns></returns>
        List<HandledInteractionWarningHistory> LoadHandledDoubleMedicationWarningHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB);

        /// <summary>
        /// Persists the warning for forwarding.
        /// </summary>
        /// <param name="warning">The warning to persist.</param>
        void PersistForForwarding(DoubleMedicationWarning warning);
        
        /// <summary>
        /// Persists only the data for history.
        /// </summary>
        /// <param name="warning">The warning.</param>
        void PersistForHistory(DoubleMedicationWarning warning);

        /// <summary>
        /// Set an already handled warning as active, to be used for unhandling from history.
        /// </summary>
        /// <param name="activeWarningId">The active warning identifier().</param>
        /// <param name="warningsInChainIds">The history ids in the warning chain</param>
        void SetHandledWarningAsActive(Guid activeWarningId, List<Guid> warningsInChainIds);

        /// <summary>
        /// Determines whether [a pair of given treatments has inactive history warnings] [the specified treatment a].
        /// </summary>
        /// <param name="treatmentA">The treatment a.</param>
        /// <param name="treatmentB">The treatment b.</param>
        /// <returns>
        ///   <c>true</c> if [has inactive history] [the specified treatment a]; otherwise, <c>false</c>.
        /// </returns>
        bool HasInactiveHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB);

    }
}
