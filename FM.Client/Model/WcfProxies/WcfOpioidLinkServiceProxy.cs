/*
 * Internal proxy that reads and stores MorphineEquivelantLink lists through the inherited Execute.
 * GetAll returns the service's list, and StoreLinks sends a whole list in one call.
 */
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    internal class WcfOpioidLinkServiceProxy : WcfServiceProxy<IWcfOpioidLinkService>, IWcfOpioidLinkService
    {
        public WcfOpioidLinkServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public IList<MorphineEquivelantLink> GetAll()
        {
            return Execute(x => x.GetAll());
        }

        /// <summary>
        /// The whole list goes to the service in a single call; no items are sent one at a time.
        /// </summary>
        public void StoreLinks(IList<MorphineEquivelantLink> links)
        {
            Execute(x => x.StoreLinks(links));
        }
    }
}
