/*
 * Checks the prescription state machine's per-state action classes. Each test builds an actions
 * object over a bare VibItem and calls OnItemChanged. It then asserts which Can flags are set.
 * Actions that are not allowed must throw NoTransitionForActionException, and that exception names
 * both the action and the state class. Most constructor dependencies are null. The failed-recall
 * test is the exception: it supplies recorders for the user information, the privilege check and
 * the server configuration.
 */
namespace FM.Tests.Core
{
    using System;

    using FM.Common.DataModel;
    using FM.Core.Businesslogic.StateMachine.Actions;
    using FM.Core.Exceptions;

    using Xunit;

    /// <summary>
    /// The prescription state machine: each state's action set allows only its own transitions
    /// (its Can flags) and refuses every other action with NoTransitionForActionException.
    /// </summary>
    public class PrescriptionStateMachineTests
    {
        /// <summary>
        /// Gives the item a fresh id and an empty PrescriptionProperties. The flag computation can
        /// read those properties, and the draft-recall test sets IsDraftRecall on them.
        /// </summary>
        private static VibItem Item(CodedString state, CodedString prescriptionType)
        {
            return new VibItem
            {
                Id = Guid.NewGuid(),
                CurrentState = state,
                PrescriptionType = prescriptionType,
                PrescriptionProperties = new PrescriptionProperties()
            };
        }

        /// <summary>
        /// Takes any item and wraps it in M5PendingActions with all thirteen dependencies null.
        /// Every caller passes an item in the M5Pending state.
        /// </summary>
        private static M5PendingActions RecallWaitingForSigning(VibItem item)
        {
            var actions = new M5PendingActions(null, null, null, null, null, null, null, null, null, null, null, null, null) { Item = item };
            // The Can flags are asserted only after OnItemChanged has run on the item that was
            // just set.
            actions.OnItemChanged();
            return actions;
        }

        [Fact]
        public void APendingRecallCanBeSentOrExpiredButNotRenewedOrSentAsAPrescription()
        {
            var actions = RecallWaitingForSigning(Item(VibItemStates.M5Pending, CodingSystems.PrescriptionType.ElectronicPrescription));

            // A pending M5 allows sending, expiring and setting to recalled RF. It refuses
            // renewal, change, M1 sending and a second recall.
            Assert.True(actions.CanSendM5);
            Assert.True(actions.CanExpireM5);
            Assert.True(actions.CanSetToRecalledRf);
            Assert.False(actions.CanRenew);
            Assert.False(actions.CanRenewWithChange);
            Assert.False(actions.CanSendM1);
            Assert.False(actions.CanRecall);
            // An action whose flag is false is refused by throwing, not silently skipped.
            Assert.Throws<NoTransitionForActionException>(() => actions.SendM1());
            Assert.Throws<NoTransitionForActionException>(() => actions.Recall(RecallReasonCodes.Other, null, false));
        }

        [Fact]
        public void OnlyAProposalCanBeAcceptedOrRejected()
        {
            var actions = RecallWaitingForSigning(Item(VibItemStates.M5Pending, CodingSystems.PrescriptionType.ElectronicPrescription));

            Assert.False(actions.CanAccept);
            Assert.False(actions.CanReject);
            // The refusal carries the action name "Accept" and the full type name of
            // M5PendingActions as its state.
            var refused = Assert.Throws<NoTransitionForActionException>(() => actions.Accept());
            Assert.Equal("Accept", refused.Action);
            Assert.Equal(typeof(M5PendingActions).FullName, refused.State);
        }

        [Fact]
        public void AFailedDraftRecallNeedsTheRecallProposalPrivilegeNotJustTheGeneralOne()
        {
            // Only CanAcceptOrRejectPrescriptions is answered true. The asserts below show that
            // this general privilege alone does not let a failed draft recall be accepted or
            // rejected.
            var privileges = new CallRecorder<FM.Common.Framework.ICheckUserPrivilege>().Answer("CanAcceptOrRejectPrescriptions", args => true);
            var item = Item(VibItemStates.M5Failed, CodingSystems.PrescriptionType.ElectronicPrescription);
            // Marks the failed item as a draft recall. This is the case the general privilege does
            // not cover.
            item.PrescriptionProperties.IsDraftRecall = true;
            var actions = new M5FailedActions(null, null, null, null, null, null, new CallRecorder<FM.Core.IUserInformation>().Instance, null, null, privileges.Instance, null, null,
                new CallRecorder<FM.Core.IServerConfiguration>().Instance) { Item = item };

            actions.OnItemChanged();

            Assert.False(actions.CanAccept);
            Assert.False(actions.CanReject);
        }

        [Fact]
        public void AWaitingPrescriptionCanBeChangedOnlyWhenItMayStillBePrintedOrFaxed()
        {
            // Builds M1PendingActions over a fresh M1Pending item of the given type and computes
            // its flags. Each assert below therefore gets its own object.
            M1PendingActions Waiting(CodedString type)
            {
                var actions = new M1PendingActions(null, null, null, null, null, null, null, null, null, null, null) { Item = Item(VibItemStates.M1Pending, type) };
                actions.OnItemChanged();
                return actions;
            }

            // The electronic-or-printout and fax types can be changed while waiting. A plain
            // electronic prescription cannot be changed, though it can still be sent as M1, and it
            // cannot be renewed.
            Assert.True(Waiting(CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription).CanChange);
            Assert.True(Waiting(CodingSystems.PrescriptionType.FaxPrescription).CanChange);
            Assert.False(Waiting(CodingSystems.PrescriptionType.ElectronicPrescription).CanChange);
            Assert.True(Waiting(CodingSystems.PrescriptionType.ElectronicPrescription).CanSendM1);
            Assert.False(Waiting(CodingSystems.PrescriptionType.ElectronicPrescription).CanRenew);
        }

        [Fact]
        public void OnlyAMergedWaitingPrescriptionCanBeRejected()
        {
            var actions = new M1PendingActions(null, null, null, null, null, null, null, null, null, null, null) { Item = Item(VibItemStates.M1Pending, CodingSystems.PrescriptionType.ElectronicPrescription) };
            actions.OnItemChanged();

            // The item here has nothing set to mark it as merged, so Reject is refused and the
            // exception names "Reject".
            var refused = Assert.Throws<NoTransitionForActionException>(() => actions.Reject());
            Assert.Equal("Reject", refused.Action);
        }
    }
}
