/*
 * Converts free-text medications between FreeTextMedicationEntity and FreeTextMedicationData in
 * both directions, and from the entity to FreeTextMedication.
 */
using FM.Common.ClientServerApi;
using FM.Core.Repositories.Impl;

namespace FM.Core.Businesslogic.Medication
{
    public interface IFreeTextMedicationConverter
    {
        FreeTextMedicationEntity ConvertToEntity(FreeTextMedicationData data);
        FreeTextMedicationData ConvertToFreeTextMedicationData(FreeTextMedicationEntity entity);
        FreeTextMedication ConvertToFreeTextMedication(FreeTextMedicationEntity entity);
    }
}
