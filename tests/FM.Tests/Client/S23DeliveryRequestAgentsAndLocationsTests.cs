/*
 * Builds the delivery request dialog with service stubs that answer every call with null, and
 * checks two cases. Typing search text before any favourite agents are present raises no
 * exception. Creating a shipment location while an existing one is selected leaves the global
 * address editable. Each test builds its own dialog, so the tests share no state.
 */
using System;
using System.Collections.ObjectModel;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The delivery request dialog (S23): searching for an agent before the favourites have
    /// arrived, and a shared shipment location added by the user.
    /// </summary>
    public class S23DeliveryRequestAgentsAndLocationsTests
    {
        private static S23CreateDeliveryRequestViewModel Dialog()
        {
            // Every dependency is a Service proxy whose answer function returns null, so nothing
            // the dialog asks these services for comes back with data.
            return new S23CreateDeliveryRequestViewModel(Service.For<IViewNavigator>(call => null), Service.For<IAddressRegisterSearchService>(call => null),
                Service.For<IPatientService>(call => null), Service.For<IVibService>(call => null), Service.For<IShipmentLocationService>(call => null));
        }

        [Fact]
        public void Typing_a_search_before_the_favourite_agents_have_loaded_is_accepted()
        {
            var dialog = Dialog();

            // Record.Exception catches whatever the setter throws instead of letting it fail the
            // test, and returns null when the assignment completes.
            var error = Record.Exception(() => dialog.SearchText = "Apo");

            Assert.Null(error);
        }

        [Fact]
        public void A_location_added_by_the_user_can_be_filled_in()
        {
            var dialog = Dialog();
            dialog.ShipmentLocations = new ObservableCollection<ShipmentLocation> { new ShipmentLocation { Id = Guid.NewGuid(), Name = "Lager" } };
            // The selection points at a location already in the list before CreateShipmentLocation
            // runs, so the test covers creating one while another is selected.
            dialog.SelectedShipmentLocation = dialog.ShipmentLocations[0];

            dialog.CreateShipmentLocation();

            Assert.False(dialog.IsReadOnlyGlobalAddress);
        }
    }
}
