/*
 * Performs one blocking combined patient medication lookup from the given options.
 */
using FM.Common.ClientServerApi;

namespace FM.Client.Model
{
    public interface ICombineQueriesSenderService
    {
        CombinedLookupResponse LookupPatientMedication(CombinedLookupOptions options);
    }
}
