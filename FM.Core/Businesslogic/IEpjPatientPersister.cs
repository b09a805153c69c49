using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Synchronises patients received from the EHR into the local repository.
    /// </summary>
    public interface IEpjPatientPersister
    {
        /// <summary>
        /// Saves a patient in the repo or updates an existing patient, based on IdType=PID and the external id.
        /// Internal/local id of patients aren't supported for persisting via this method, as they're not passed in to the fm web-api at present.
        /// </summary>
        /// <param name="pasient">Patient to update repo with</param>
        /// <param name="registerIfNotExists">If true, the patient will be registered in the repo (with a new id), else the method will fail without
        ///     a change to the repo. Note: No exception is thrown, return with null to as an indication of failure</param>
        /// <returns>The persisted patient as a patient item, or null in case of failure</returns>
        PatientItem UpdatePatientFromEpj(Pasient pasient, bool registerIfNotExists);
    }
}
