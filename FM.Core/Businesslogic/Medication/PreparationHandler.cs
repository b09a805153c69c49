/*
 * Saves and loads preparations by passing them through the converter and the preparation
 * repository. Saving converts the data to an entity and returns what Save returns; loading
 * converts whatever Load returns, and a null entity gives null.
 */
namespace FM.Core.Businesslogic.Medication
{
    using FM.Common.ClientServerApi;
    using FM.Core.Repositories;

    public class PreparationHandler : IPreparationHandler
    {
        private readonly IPreparationConverter converter;
        private readonly IPreparationRepository repo;

        public PreparationHandler(IPreparationConverter converter, IPreparationRepository repo)
        {
            this.converter = converter;
            this.repo = repo;
        }

        public string SavePreparation(PreparationData data)
        {
            return this.repo.Save(this.converter.ConvertToEntity(data));
        }

        public PreparationLoadData LoadPreparation(string id)
        {
            return this.converter.ConvertToPreparation(this.repo.Load(id));
        }
    }
}
