/*
 * Tests DraftActions.Accept on a draft in state ImportDraftToRenew whose PreviousVibItemId points
 * at an imported prescription. That prescription is in RF, heads its history chain and is in the
 * VIB. After Accept it must no longer head the chain or be in the VIB, and it must have been
 * passed to Update.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Core;
    using FM.Core.Businesslogic.StateMachine.Actions;
    using FM.Core.MailBox;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// Accepting the renewal draft of an imported prescription replaces the imported item in the active list.
    /// </summary>
    public class DraftActionsRenewalAcceptTests
    {
        [Fact]
        public void TheImportedItemLeavesTheActiveListWhenItsRenewalIsAccepted()
        {
            var previous = new VibItem
            {
                Id = Guid.NewGuid(),
                CurrentState = VibItemStates.InRf,
                PrescriptionType = CodingSystems.PrescriptionType.ImportedPrescription,
                PrescriptionProperties = new PrescriptionProperties(),
                IsHeadOfHistoryChain = true,
                InVib = true
            };
            // LoadVibItemById returns the previous item only for its own id and null otherwise, so
            // Accept has to look it up through PreviousVibItemId.
            var vibItems = new CallRecorder<IVibItemRepository>().Answer("LoadVibItemById", args => (Guid)args[0] == previous.Id ? previous : null);
            // Only the user information, whose User getter returns a new User, the VIB item
            // repository and the mail reader are supplied; this test passes every other dependency
            // as null.
            var actions = new DraftActions(null, new CallRecorder<IUserInformation>().Answer("get_User", args => new User()).Instance, vibItems.Instance,
                null, null, null, null, null, null, null, null, null, null, new CallRecorder<IMailReader>().Instance, null, null, null, null, null, null, null, null, null)
            {
                Item = new VibItem
                {
                    Id = Guid.NewGuid(),
                    CurrentState = VibItemStates.Draft,
                    CurrentDraftState = DraftStates.ImportDraftToRenew,
                    PrescriptionType = CodingSystems.PrescriptionType.RegistrationOnly,
                    PreviousVibItemId = previous.Id,
                    PrescriptionProperties = new PrescriptionProperties()
                }
            };

            actions.Accept();

            Assert.False(previous.IsHeadOfHistoryChain);
            Assert.False(previous.InVib);
            // Reference equality: the same instance that was loaded must be the one handed to
            // Update.
            Assert.Contains(vibItems.Calls, c => c.Item1 == "Update" && c.Item2[0] == previous);
        }
    }
}
