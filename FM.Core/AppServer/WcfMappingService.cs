/*
 * Returns the medicine-form-to-unit mapping by passing the call straight to the injected
 * repository, with no caching or changes here.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.AppServer {
    public class WcfMappingService : IWcfMappingService {
        private readonly IMedicineFormToUnitMappingRepository repo;

        public WcfMappingService(IMedicineFormToUnitMappingRepository repo) {
            this.repo = repo;
        }

        public MedicineFormToUnitMapping GetMedicineFormToUnitMapping() {
            return this.repo.GetMedicineFormToUnitMapping();
        }
    }
}
