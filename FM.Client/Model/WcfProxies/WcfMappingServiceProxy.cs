/*
 * Exposes the mapping service's single operation by forwarding the parameterless call through the
 * inherited Execute helper. This class keeps no copy of the MedicineFormToUnitMapping it returns.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Client.Framework.Wcf;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfMappingServiceProxy : WcfServiceProxy<IWcfMappingService>, IWcfMappingService
    {
        public WcfMappingServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public MedicineFormToUnitMapping GetMedicineFormToUnitMapping()
        {
            return Execute(x => x.GetMedicineFormToUnitMapping());
        }
    }
}
