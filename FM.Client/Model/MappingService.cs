/*
 * Gets the medicine-form-to-unit mapping by passing one call on the injected WCF mapping service
 * to the base helper ExecuteAsyncAndWaitForReturn, and returns what that helper yields.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public class MappingService : ModelServiceBase, IMappingService
    {
        private readonly IWcfMappingService service;

        public MappingService(IWcfMappingService service)
        {
            this.service = service;
        }

        public MedicineFormToUnitMapping GetMedicineFormToUnitMapping()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetMedicineFormToUnitMapping(), true);
        }
    }
}
