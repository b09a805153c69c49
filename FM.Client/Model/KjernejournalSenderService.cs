/*
 * Sends a KjLookupOptions to the injected IWcfKjernejournalSender and returns its LookupResponse
 * from the inherited ExecuteAsyncAndWaitForReturn helper, passing true as that helper's final
 * flag.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.Model
{
    public class KjernejournalSenderService : ModelServiceBase, IKjernejournalSenderService
    {
        private readonly IWcfKjernejournalSender service;

        public KjernejournalSenderService(IWcfKjernejournalSender service)
        {
            this.service = service;
        }

        public LookupResponse LookupKjPatientMedications(KjLookupOptions options)
        {
            return this.ExecuteAsyncAndWaitForReturn(() => service.LookupKjPatientMedications(options), true);
        }
    }
}
