using System.ServiceModel;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
  /// <summary>
  /// This interface has no ServiceContract attribute, unlike the others in this set.
  /// </summary>
  public interface IWcfOperationSupplierService
  {
    [OperationContract]
    bool UpdateSystemInfoAndDriftsleverandor(XElement loginElement);

    /// <summary>
    /// When sendVerifyMessage is true, a verification message is sent after the update.
    /// </summary>
    [OperationContract]
    bool UpdateDriftsleverandor(XElement driftsleverandor, bool sendVerifyMessage);
  }
}
