using FM.Common.ClientServerApi.Anonymous;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF entry point the EPJ API document converters use without a signed-in user: the RF id of a
    /// prescription (ForskrivningsId) for the older API versions that carry only the RF id.
    /// </summary>
    public class WcfAnonymousVibService : IWcfAnonymousVibService
    {
        private readonly IVibItemRepository vibItemRepository;

        public WcfAnonymousVibService(IVibItemRepository vibItemRepository)
        {
            this.vibItemRepository = vibItemRepository;
        }

        /// <summary>
        /// Null for an id that is no prescription id (or names none), as the repository gives it.
        /// </summary>
        public string GetReseptRfIdByPrescriptionId(string prescriptionId)
        {
            return vibItemRepository.GetReseptRfIdById(prescriptionId);
        }
    }
}
