/*
 * Moves stopped VibItems that Rf no longer returns to a new state. The repository supplies the
 * patient's stopped items that have a RefNr, and only those whose RefNr was among the requested
 * ones are kept. Each kept item whose RfId matches no item in vibsFromRf gets its state machine
 * from the provider and changes state.
 */
using FM.Common.DataModel;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IReseptStopChecker
    {
        void UpdateStateOnStoppedButNotRecalledVibItemsWithRefNr(Guid patientId, IList<VibItem> vibsFromRf, List<string> totalListOfRequestedRefNr);
    }

    public class ReseptStopChecker : IReseptStopChecker
    {
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IVibItemRepository vibItemRepository;

        public ReseptStopChecker(
            IStateMachineProvider stateMachineProvider,
            IVibItemRepository vibItemRepository)
        {
            this.stateMachineProvider = stateMachineProvider;
            this.vibItemRepository = vibItemRepository;
        }

        public void UpdateStateOnStoppedButNotRecalledVibItemsWithRefNr(Guid patientId, IList<VibItem> vibsFromRf, List<string> totalListOfRequestedRefNr)
        {
            // An item whose RefNr was not part of this request is left untouched even if Rf did
            // not return it; a null or empty RefNr never matches.
            var stoppedVibs = this.vibItemRepository
                .LoadStoppedVibItemsInStateInRfOrM5FailedAndHaveRefNr(patientId)
                .Where(x => !String.IsNullOrEmpty(x.Prescription.RefNr) && totalListOfRequestedRefNr.Contains(x.Prescription.RefNr))
                .ToList();

            foreach (var vibItem in stoppedVibs)
            {
                if (vibsFromRf.Where(item => vibItem.RfId == item.RfId).FirstOrDefault() == null)
                {
                    var stateMachine = this.stateMachineProvider.GetStateMachineForItem(vibItem);

                    // The current state alone picks the transition: an item in VibItemStates.InRf
                    // is marked recalled, every other loaded item is marked not in Rf.
                    if (vibItem.CurrentState == VibItemStates.InRf)
                    {
                        stateMachine.SetToRecalledRf(null, null, null);
                    }
                    else
                    {
                        stateMachine.SetToNotInRf(false);
                    }
                }
            }
        }
    }
}
