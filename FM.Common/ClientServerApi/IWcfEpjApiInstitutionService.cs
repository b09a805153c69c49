namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// The institution service as the EPJ API uses it: the same contract, registered per request scope so each
    /// health-record request calls with its own user.
    /// </summary>
    public interface IWcfEpjApiInstitutionService : IWcfInstitutionService
    {
    }
}
