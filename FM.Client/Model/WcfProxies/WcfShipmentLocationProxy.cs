/*
 * Client proxy for shipment locations that forwards list, delete and update calls to the server
 * contract through the inherited Execute. It implements that same contract, so callers can use it
 * wherever the service interface is expected.
 */
using System;
using System.Collections.Generic;
using VALMEBEX.Client.Framework.Wcf;
using VALMEBEX.Common.ClientServerApi;
using VALMEBEX.Common.DataModel;
using VALMEBEX.Common.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Client.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Unlike the request proxies, the base is built from a service locator rather than a
    /// connection manager and credentials.
    /// </summary>
    public class WcfShipmentLocationProxy : WcfServiceProxy<IWcfShipmentLocationService>, IWcfShipmentLocationService
    {
        public WcfShipmentLocationProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public IList<ShipmentLocation> GetAll()
        {
            return Execute(x => x.GetAll());
        }

        public void Delete(Guid id)
        {
            Execute(x => x.Delete(id));
        }

        /// <summary>
        /// Returns the Guid the server reports for the saved location.
        /// </summary>
        public Guid Update(ShipmentLocation shipmentLocation)
        {
            return Execute(x => x.Update(shipmentLocation));
        }
    }
}
