/*
 * Saves preparation data and returns a string from the save, and loads a preparation by string id.
 */
namespace FM.Core.Businesslogic.Medication
{
    using FM.Common.ClientServerApi;
    
    public interface IPreparationHandler
    {
        string SavePreparation(PreparationData data);
        PreparationLoadData LoadPreparation(string id);
    }
}
