/*
 * Exposes shipment locations by forwarding list, delete-by-id and update calls to
 * IShipmentLocationRepository. Update returns the id that the repository reports.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    public class WcfShipmentLocationService : IWcfShipmentLocationService
    {
        private readonly IShipmentLocationRepository repo;

        public WcfShipmentLocationService(IShipmentLocationRepository repo)
        {
            this.repo = repo;
        }

        public IList<ShipmentLocation> GetAll()
        {
            return repo.GetAll();
        }

        public void Delete(Guid id)
        {
            repo.Delete(id);
        }

        public Guid Update(ShipmentLocation shipmentLocation)
        {
            return repo.Update(shipmentLocation);
        }
    }
}
