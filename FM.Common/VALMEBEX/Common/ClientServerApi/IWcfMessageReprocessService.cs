/*
 * Declares a WCF service contract with one remote operation that takes two item GUIDs and returns
 * a pair of VibItemInfoBase values.
 */
using System;
using System.ServiceModel;
using FM.Common.ClientServerApi;

namespace VALMEBEX.Common.ClientServerApi
{
    /// <summary>
    /// WCF contract for message reprocessing.
    /// </summary>
    [ServiceContract]
    public interface IWcfMessageReprocessService
    {
        /// <summary>
        /// Only members marked with this attribute are exposed to WCF clients.
        /// </summary>
        [OperationContract]
        Tuple<VibItemInfoBase, VibItemInfoBase> ReprocessM8Message(Guid messageVibItemId, Guid attachToVibItemId);
    }
}
