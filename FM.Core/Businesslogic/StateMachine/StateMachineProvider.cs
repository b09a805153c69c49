/*
 * Maps a prescription item's state to one of nine action-set types, asks the service locator for
 * an instance of that type, and prepares it before returning it. GetStateMachineForItem has to set
 * Item and InSamstemming before it calls OnItemChanged, because OnItemChanged derives the
 * available actions from the item; for example, RecalledRfActions copies Item.CanUndo into
 * CanUndo.
 */
using System;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Businesslogic.StateMachine.Actions;

namespace FM.Core.Businesslogic.StateMachine
{
    /// <summary>
    /// Picks the action set of the item's current state (VibItemStates), lets the container build
    /// it (each action set takes its own services), then hands it the item.
    /// </summary>
    public class StateMachineProvider : IStateMachineProvider
    {
        private readonly IServiceLocator serviceLocator;

        public StateMachineProvider(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        public IStateMachineActions GetStateMachineForItem(VibItem item, bool isInSamstemming = false, bool isForLinkingToHistory = false, bool notFoundInFest = false, bool isLinkingOverDraft = false, bool isPatientPll = false)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // Every type that GetActionsType returns must derive from ActionsBase; otherwise this
            // cast throws InvalidCastException.
            var machine = (ActionsBase)serviceLocator.Get(GetActionsType(item.CurrentState));
            machine.Item = item;
            machine.InSamstemming = isInSamstemming;
            // Must come last, after Item and InSamstemming are set, so that the action set
            // computes its flags from the item it was just given.
            machine.OnItemChanged();
            return machine;
        }

        /// <summary>
        /// A new item (no state yet) starts in Start.
        /// </summary>
        private static Type GetActionsType(CodedString state)
        {
            // The null check comes first, so the message in the final throw never reads V from a
            // null state.
            if (state == null || state == VibItemStates.Start) return typeof(StartStateActions);
            if (state == VibItemStates.Draft) return typeof(DraftActions);
            if (state == VibItemStates.NotInRf) return typeof(NotInRfActions);
            if (state == VibItemStates.M1Pending) return typeof(M1PendingActions);
            if (state == VibItemStates.M1Failed) return typeof(M1FailedActions);
            if (state == VibItemStates.InRf) return typeof(InRfActions);
            if (state == VibItemStates.M5Pending) return typeof(M5PendingActions);
            if (state == VibItemStates.M5Failed) return typeof(M5FailedActions);
            if (state == VibItemStates.RecalledRf) return typeof(RecalledRfActions);
            // A state with no branch here, such as a new VibItemStates value, fails with its V
            // value in the message instead of getting a default action set.
            throw new ArgumentException($"No state machine for state '{state.V}'", nameof(state));
        }
    }
}
