/*
 * Declares loading and saving one MedicineFormToUnitMapping, with no key passed to either call.
 */
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IMedicineFormToUnitMappingRepository
    {
        MedicineFormToUnitMapping GetMedicineFormToUnitMapping();

        void Save(MedicineFormToUnitMapping mapping);
    }
}
