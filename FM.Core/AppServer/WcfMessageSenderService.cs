/*
 * Each operation gets a state machine for a VibItem from the provider, fires one send transition
 * on it, and wraps the machine's item for the client with cave and SLV checks for the patient. The
 * send operations take the item the client holds; the resend operations take only an id and load
 * the item from the repository first.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// Sends and resends M1 and M5 through the state machine of the item's state; a state without
    /// the transition refuses it. Returns the item as it stands after the send.
    /// </summary>
    public class WcfMessageSenderService : IWcfMessageSenderService
    {
        private readonly IStateMachineProvider stateMachineProvider;

        private readonly IVibItemRepository vibItemRepository;

        private readonly IWrapVibItemsIntoVibItemInfo vibItemWrapper;

        public WcfMessageSenderService(IStateMachineProvider stateMachineProvider, IVibItemRepository vibItemRepository, IWrapVibItemsIntoVibItemInfo vibItemWrapper)
        {
            this.stateMachineProvider = stateMachineProvider;
            this.vibItemRepository = vibItemRepository;
            this.vibItemWrapper = vibItemWrapper;
        }

        public VibItemInfoBase SendM1(VibItem vibItem, Guid patientId)
        {
            var stateMachine = this.stateMachineProvider.GetStateMachineForItem(vibItem);
            stateMachine.SendM1();
            // The machine's Item is wrapped rather than the argument, so the result shows whatever
            // the transition changed on the item the machine holds.
            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(stateMachine.Item, patientId);
        }

        public VibItemInfoBase ReSendM1(Guid vibItemId, Guid patientId)
        {
            // The item is loaded by id, with false as the second argument, before the machine is
            // chosen, because the provider picks the machine from the item itself.
            var stateMachine = this.stateMachineProvider.GetStateMachineForItem(this.vibItemRepository.LoadVibItemById(vibItemId, false));
            stateMachine.ReSendM1();
            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(stateMachine.Item, patientId);
        }

        public VibItemInfoBase SendM5(VibItem vibItem, Guid patientId)
        {
            var stateMachine = this.stateMachineProvider.GetStateMachineForItem(vibItem);
            // Same sequence as SendM1 with the M5 transition; the patient id is used only for
            // wrapping.
            stateMachine.SendM5();
            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(stateMachine.Item, patientId);
        }

        public VibItemInfoBase ReSendM5(Guid vibItemId, Guid patientId)
        {
            // Same load-then-transition order as ReSendM1, with the M5 resend transition.
            var stateMachine = this.stateMachineProvider.GetStateMachineForItem(this.vibItemRepository.LoadVibItemById(vibItemId, false));
            stateMachine.ReSendM5();
            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(stateMachine.Item, patientId);
        }
    }
}
