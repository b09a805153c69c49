/*
 * Loads, deletes and updates shipment locations through a WCF service, each returning its result
 * by callback via ModelServiceBase.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public class ShipmentLocationService : ModelServiceBase, IShipmentLocationService
    {
        private readonly IWcfShipmentLocationService service;

        public ShipmentLocationService(IWcfShipmentLocationService service)
        {
            this.service = service;
        }

        public void GetAll(Action<IResult<IList<ShipmentLocation>>> callback)
        {
            ExecuteAsync(() => service.GetAll(), callback);
        }

        public void Delete(Guid id, Action<IResult> callback)
        {
            // Delete returns nothing, so it uses ExecuteAsyncAction and a callback taking the
            // non-generic IResult.
            ExecuteAsyncAction(() => service.Delete(id), callback);
        }

        public void Update(ShipmentLocation shipmentLocation, Action<IResult<Guid>> callback)
        {
            // The callback receives the Guid the service returns for the updated location.
            ExecuteAsync(() => service.Update(shipmentLocation), callback);
        }
    }
}
