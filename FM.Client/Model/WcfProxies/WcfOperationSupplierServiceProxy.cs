/*
 * Forwards operation-supplier updates through the inherited Execute helper. Each method sends the
 * login XElement unchanged and returns the service's bool result.
 */
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfOperationSupplierServiceProxy : WcfServiceProxy<IWcfOperationSupplierService>, IWcfOperationSupplierService
    {
        public WcfOperationSupplierServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public bool UpdateSystemInfoAndDriftsleverandor(XElement loginElement)
        {
            return Execute(x => x.UpdateSystemInfoAndDriftsleverandor(loginElement));
        }

        /// <summary>
        /// Differs from the call above by passing the caller's sendVerifyMessage flag straight to
        /// the service.
        /// </summary>
        public bool UpdateDriftsleverandor(XElement loginElement, bool sendVerifyMessage)
        {
            return Execute(x => x.UpdateDriftsleverandor(loginElement, sendVerifyMessage));
        }
    }
}
