// Service contract written from its client proxy (007_FM/src/VALMEBEX/Client/Model/WcfProxies/WcfMessageProcesserServiceProxy.cs), which implements every operation.
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using System.ServiceModel;
using System;
using VALMEBEX.Common.ClientServerApi;
using VALMEBEX.Common.Framework;

namespace FM.Common.ClientServerApi
{
    [ServiceContract]
    public interface IWcfMessageProcesserService
    {
        [OperationContract]
        Tuple<VibItemInfoBase, VibItemInfoBase> ReprocessM8Message(Guid messageVibItemId, Guid attachToVibItemId);
    }
}
