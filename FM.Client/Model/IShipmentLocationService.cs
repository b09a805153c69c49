/*
 * Lists, deletes and updates ShipmentLocation records asynchronously; each result arrives through
 * an IResult callback, and Update reports a Guid.
 */
using FM.Client.Framework;
using FM.Common.DataModel;
using System;
using System.Collections.Generic;

namespace FM.Client.Model
{

    public interface IShipmentLocationService
    {
        void GetAll(Action<IResult<IList<ShipmentLocation>>> callback);
        void Delete(Guid id, Action<IResult> callback);
        void Update(ShipmentLocation shipmentLocation, Action<IResult<Guid>> callback);
    }
}
