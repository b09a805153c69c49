/*
 * Tests that ImportToVibAction moves an item from InRf to Draft and returns it with the external
 * id it wrote. The repository recorder keeps the value passed to UpdateExternalId and returns it
 * from LoadVibItemById, so the item handed back reflects what was stored.
 */
namespace FM.Tests.Core
{
    using System;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.Businesslogic.StateMachine.Actions.Shared;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// Bringing a registry item into the list (ImportToVibAction) over a repository that is a recorder of its
    /// calls and keeps the external id written to it.
    /// </summary>
    public class ImportToVibActionTests
    {
        [Fact]
        public void AnItemImportedAsADraftIsReturnedWithTheExternalIdItStored()
        {
            // Starts null, so a returned ExternalId can only come from a call to UpdateExternalId.
            Guid? storedExternalId = null;
            // UpdateExternalId receives the external id as its second argument; LoadVibItemById
            // builds a new item carrying the stored value.
            var prescriptions = new CallRecorder<IVibItemRepository>()
                .Answer("UpdateExternalId", args => { storedExternalId = (Guid?)args[1]; return null; })
                .Answer("LoadVibItemById", args => new VibItem { Id = (Guid)args[0], ExternalId = storedExternalId });
            var user = new CallRecorder<IUserInformation>().Answer("get_IsUserAuthenticated", args => true);
            var action = new ImportToVibAction(prescriptions.Instance, null, null, null, null, null, null, new CallRecorder<IPatientRepository>().Instance, user.Instance,
                new CallRecorder<ICheckUserPrivilege>().Instance, null, null, null, null, new CallRecorder<IServerConfiguration>().Instance);
            var item = new VibItem { Id = Guid.NewGuid(), CurrentState = VibItemStates.InRf, PrescriptionType = CodingSystems.PrescriptionType.ElectronicPrescription, ExternalId = Guid.NewGuid() };

            var imported = action.ImportToVib(null, item, false);

            // The action changes the passed item's state in place.
            Assert.Equal(VibItemStates.Draft, item.CurrentState);
            Assert.Equal(item.ExternalId, imported.ExternalId);
        }
    }
}
