using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine
{
    /// <summary>
    /// Interface describing a generic class that returns the correct actions for a VibItem regardless of state.
    /// </summary>
    public interface IStateMachineProvider
    {
        /// <summary>
        /// Returns an instance of IStateMachineActions matching the current state of VibItem.
        /// </summary>
        /// <param name="item">VibItem to get state for and to build IStateMachineActions from.</param>
        /// <param name="isInSamstemming">Sets the InSamstemming property of the machine.</param>
        /// <param name="isForLinkingToHistory">Flag indicating if item is going to be linked to a head item. 
        /// Used to correctly determine if item is in state Renewed or Proposed.</param>
        /// <param name="notFoundInFest">Flag indicating if item is not found in FEST. Used to avoid creation of vaccine item proposal.</param>
        /// <param name="isLinkingOverDraft">Flag indicating that item is not on VIB
        /// but will force-linked over (or over its disconnected lib or with any other head) an existing draft thereby replacing it.</param>
        /// <param name="isPatientPll">Flag indicating that patient is registered as PLL</param>
        /// <returns>An IStateMachineActions instance</returns>
        IStateMachineActions GetStateMachineForItem(VibItem item, bool isInSamstemming = false, bool isForLinkingToHistory = false, bool notFoundInFest = false, bool isLinkingOverDraft = false, bool isPatientPll = false);
    }
}
