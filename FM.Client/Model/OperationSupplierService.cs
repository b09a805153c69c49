/*
 * Client-side wrapper that hands a login XML element to the WCF operation supplier service through
 * the base class's ExecuteAsyncAndWaitForReturn and returns that call's boolean result.
 */
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.Model
{
    public class OperationSupplierService : ModelServiceBase, IOperationSupplierService
    {
        private readonly IWcfOperationSupplierService service;

        public OperationSupplierService(IWcfOperationSupplierService service)
        {
            this.service = service;
        }

        public bool UpdateSystemInfoAndDriftsleverandor(XElement loginElement)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.UpdateSystemInfoAndDriftsleverandor(loginElement), true);
        }
    }
}
