/*
 * Client-side implementation of the message reprocessing contract that forwards each call, with
 * both item ids unchanged, to the remote service through the base proxy's Execute helper.
 */
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Client.Framework.Wcf;
namespace VALMEBEX.Client.Model.WcfProxies
{
    using System;
    using VALMEBEX.Client.Framework.Wcf;
    using VALMEBEX.Common.ClientServerApi;
    using VALMEBEX.Common.Framework;

    public class WcfMessageProcesserServiceProxy : WcfServiceProxy<IWcfMessageProcesserService>, IWcfMessageProcesserService
    {
        public WcfMessageProcesserServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public Tuple<VibItemInfoBase, VibItemInfoBase> ReprocessM8Message(Guid messageVibItemId, Guid attachToVibItemId)
        {
            // Execute supplies the IWcfMessageProcesserService instance to the lambda, and
            // whatever Execute returns is passed straight back.
            return this.Execute(x => x.ReprocessM8Message(messageVibItemId, attachToVibItemId));
        }
    }
}
