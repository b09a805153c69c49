/*
 * Builds InRfActions with recorders for the user information, patient, privilege, configuration
 * and user dependencies, and null for the rest. The test then sets an in-RF electronic
 * prescription marked as proposed for discontinuation, calls OnItemChanged and reads the two
 * action flags.
 */
namespace FM.Tests.Core
{
    using System;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.Businesslogic.StateMachine.Actions;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The actions offered on a prescription in RF that was proposed for discontinuation.
    /// </summary>
    public class InRfActionsProposalTests
    {
        [Fact]
        public void AProposalByAnUnknownUserCannotBeRejectedByAUserWithoutApprovalRights()
        {
            // The current user id is a fresh GUID, unlike the item's LastEditedBy. The user
            // repository and privilege check have no answers registered.
            var actions = new InRfActions(null, null, null, null, null, null, null,
                new CallRecorder<IUserInformation>().Answer("get_UserId", args => Guid.NewGuid()).Instance,
                new CallRecorder<IPatientRepository>().Instance, null, new CallRecorder<ICheckUserPrivilege>().Instance,
                new CallRecorder<IServerConfiguration>().Instance, new CallRecorder<IUserRepository>().Instance,
                null, null, null, null, null)
            {
                // Setting Item alone is not enough; the flags are read only after OnItemChanged
                // has run.
                Item = new VibItem
                {
                    Id = Guid.NewGuid(),
                    CurrentState = VibItemStates.InRf,
                    PrescriptionType = CodingSystems.PrescriptionType.ElectronicPrescription,
                    PrescriptionProperties = new PrescriptionProperties { IsProposedToSeponate = true },
                    AuthoringInfo = new AuthoringInfo { LastEditedBy = Guid.NewGuid() }
                }
            };

            // OnItemChanged works out CanAccept and CanReject from the item just set.
            actions.OnItemChanged();

            Assert.False(actions.CanAccept);
            Assert.False(actions.CanReject);
        }
    }
}
