/*
 * Exposes one blocking call that returns a MedicineFormToUnitMapping.
 */
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IMappingService
    {
        MedicineFormToUnitMapping GetMedicineFormToUnitMapping();
    }
}
