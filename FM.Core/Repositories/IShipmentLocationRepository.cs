/*
 * Lists all shipment locations, deletes one by Guid, and saves one through Update, which returns
 * its Guid.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IShipmentLocationRepository
    {
        IList<ShipmentLocation> GetAll();
        void Delete(Guid id);
        Guid Update(ShipmentLocation shipmentLocation);
    }
}
