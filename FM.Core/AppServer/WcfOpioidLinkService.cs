/*
 * Passes reads and writes of the morphine equivalent links straight to one repository, with no
 * checks or mapping in between.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over IMorphineEquivalentsLinkRepository (the links behind the opioid morphine
    /// equivalents).
    /// </summary>
    public class WcfOpioidLinkService : IWcfOpioidLinkService
    {
        private readonly IMorphineEquivalentsLinkRepository morphineEquivalentsLinkRepository;

        public WcfOpioidLinkService(IMorphineEquivalentsLinkRepository morphineEquivalentsLinkRepository)
        {
            this.morphineEquivalentsLinkRepository = morphineEquivalentsLinkRepository;
        }

        public IList<MorphineEquivelantLink> GetAll()
        {
            // The repository's list is returned as it is.
            return this.morphineEquivalentsLinkRepository.GetAll();
        }

        /// <summary>
        /// The list is handed over as given; whether it replaces or adds to the stored links is
        /// decided by the repository.
        /// </summary>
        public void StoreLinks(IList<MorphineEquivelantLink> links)
        {
            this.morphineEquivalentsLinkRepository.StoreLinks(links);
        }
    }
}
