/*
 * Implements the client reprocessing contract by forwarding each request to the injected reprocess
 * service through the base class's asynchronous execution helper, which also receives the caller's
 * callback.
 */
using System;

namespace VALMEBEX.Client.Model
{
    public class MessageProcesserService : FM.Client.Framework.ModelServiceBase, IMessageProcesserService
    {
        private readonly Common.ClientServerApi.IWcfMessageReprocessService service;

        public MessageProcesserService(Common.ClientServerApi.IWcfMessageReprocessService service)
        {
            this.service = service;
        }
        
        public void ReProcessM8Message(Guid vibItemIdWithM8, Guid attachToVibItemId, Action<FM.Client.Framework.IResult<Tuple<FM.Common.ClientServerApi.VibItemInfoBase, FM.Common.ClientServerApi.VibItemInfoBase>>> callback)
        {
            // The service call is wrapped in a lambda, so it runs only when ExecuteAsync invokes
            // it, not at this line.
            this.ExecuteAsync(() => this.service.ReprocessM8Message(vibItemIdWithM8, attachToVibItemId), callback, true);
        }
    }
}
