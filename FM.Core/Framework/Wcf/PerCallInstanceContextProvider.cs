/*
 * Instance context provider that never reuses a context: GetExistingInstanceContext returns null,
 * so WCF creates a new context for every message, and IsIdle always reports true, so the context
 * can be released right after the call.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace FM.Core.Framework.Wcf
{
    public class PerCallInstanceContextProvider : IInstanceContextProvider
    {
        public InstanceContext GetExistingInstanceContext(Message message, IContextChannel channel)
        {
            return null;
        }

        public void InitializeInstanceContext(InstanceContext instanceContext, Message message, IContextChannel channel) { }

        public bool IsIdle(InstanceContext instanceContext)
        {
            return true;
        }

        public void NotifyIdle(InstanceContextIdleCallback callback, InstanceContext instanceContext) { }
    }
}
