/*
 * WCF contract to read every MorphineEquivelantLink and to store a list of them in one call.
 */
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfOpioidLinkService
  {
    [OperationContract]
    IList<MorphineEquivelantLink> GetAll();

    [OperationContract]
    void StoreLinks(IList<MorphineEquivelantLink> links);
  }
}
