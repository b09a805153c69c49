/*
 * WCF contract storing operation supplier and local systems data, each given as XML.
 */
using System.ServiceModel;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfOperationSupplierService
  {
    [OperationContract]
    bool UpdateSystemInfoAndDriftsleverandor(XElement loginElement);

    /// <summary>
    /// Returns true when the supplier changed. With sendVerifyMessage, the implementation sends the
    /// RF verify message after the update, whether or not it changed.
    /// </summary>
    [OperationContract]
    bool UpdateDriftsleverandor(XElement driftsleverandor, bool sendVerifyMessage);
  }
}
