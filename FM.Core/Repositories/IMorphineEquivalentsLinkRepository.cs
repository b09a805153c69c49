/*
 * Declares reading all morphine equivalent links and storing a list of them in one call.
 */
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IMorphineEquivalentsLinkRepository
    {
        IList<MorphineEquivelantLink> GetAll();
        void StoreLinks(IList<MorphineEquivelantLink> links);
    }
}
