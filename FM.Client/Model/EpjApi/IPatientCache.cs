using FM.Common.DataModel;
using FM.Common.Utilities;

namespace FM.Client.Model.EpjApi
{
    /// <summary>
    /// Patients the EPJ has sent, by ident, kept for a short time so the same patient is not sent to
    /// the server again within that time (PatientPersister).
    /// </summary>
    public interface IPatientCache : ICacheWithTimeout<string, PatientItem>
    {
    }
}
