namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// The patient service as the EPJ API uses it: the same contract, registered per request scope so each
    /// health-record request calls with its own user.
    /// </summary>
    public interface IWcfEpjApiPatientService : IWcfPatientService
    {
    }
}
