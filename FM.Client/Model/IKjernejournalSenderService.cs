/*
 * Performs one blocking Kj patient medication lookup driven by KjLookupOptions.
 */
using FM.Common.ClientServerApi;

namespace FM.Client.Model
{
    public interface IKjernejournalSenderService
    {
        LookupResponse LookupKjPatientMedications(KjLookupOptions options);
    }
}
