/*
 * Converts a preparation between the client-server API forms (PreparationData going in,
 * PreparationLoadData coming out) and the stored PreparationEntity.
 */
namespace FM.Core.Businesslogic.Medication
{
    using FM.Common.ClientServerApi;
    using FM.Core.Repositories.Impl;

    public interface IPreparationConverter
    {
        PreparationEntity ConvertToEntity(PreparationData data);
        PreparationLoadData ConvertToPreparation(PreparationEntity entity);
    }
}
