/*
 * Declares reading every MorphineEquivelantLink and storing a list of them back.
 */
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IOpioidLinkService
    {
        IList<MorphineEquivelantLink> GetAll();
        void StoreLinks(IList<MorphineEquivelantLink> links);
    }
}
