/*
 * Passes a CombinedLookupOptions to the injected IWcfCombineQueriesSender and returns its
 * CombinedLookupResponse through the inherited ExecuteAsyncAndWaitForReturn helper, with that
 * helper's final flag set to true.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.Model
{
    public class CombinedQuerySenderService: ModelServiceBase, ICombineQueriesSenderService
    {
        private readonly IWcfCombineQueriesSender service;

        public CombinedQuerySenderService(IWcfCombineQueriesSender service)
        {
            this.service = service;
        }

        public CombinedLookupResponse LookupPatientMedication(CombinedLookupOptions options)
        {
            return this.ExecuteAsyncAndWaitForReturn(() => service.LookupPatientMedication(options), true);
        }        
    }
}
