/*
 * Reads and stores MorphineEquivelantLink items through an IWcfOpioidLinkService. GetAll returns
 * the list directly, while StoreLinks passes no callback, so the caller gets no result or error
 * from storing.
 */
using System.Collections.Generic;
using System.ServiceModel;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public class OpioidLinkService : ModelServiceBase, IOpioidLinkService
    {
        private readonly IWcfOpioidLinkService service;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpioidLinkService"/> class.
        /// </summary>
        public OpioidLinkService(IWcfOpioidLinkService service)
        {
            this.service = service;
        }
        
        public IList<MorphineEquivelantLink> GetAll()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetAll());
        }

        public void StoreLinks(IList<MorphineEquivelantLink> links)
        {
            ExecuteAsync(() => service.StoreLinks(links));
        }

    }
}
