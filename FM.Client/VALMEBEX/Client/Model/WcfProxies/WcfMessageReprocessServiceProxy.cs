/*
 * Client-side proxy that satisfies the reprocess contract by handing each call to its generic WCF
 * proxy base, which is constructed from a service locator.
 */
using System;
using System.Linq.Expressions;
using VALMEBEX.Client.Framework.Wcf;
using VALMEBEX.Common.ClientServerApi;
using VALMEBEX.Common.Framework;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Client.Framework.Wcf;


namespace VALMEBEX.Client.Model.WcfProxies
{
    public class WcfMessageReprocessServiceProxy : WcfServiceProxy<IWcfMessageReprocessService>, IWcfMessageReprocessService
    {
        public WcfMessageReprocessServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }
        
        public Tuple<VibItemInfoBase, VibItemInfoBase> ReprocessM8Message(Guid messageVibItemId, Guid attachToVibItemId)
        {
            // The arguments are captured in a lambda that the base's Execute applies to an
            // IWcfMessageReprocessService instance it supplies, and Execute's result is returned
            // unchanged.
            return this.Execute<Tuple<VibItemInfoBase, VibItemInfoBase>>(x => x.ReprocessM8Message(messageVibItemId, attachToVibItemId));
        }
    }
}
