using System;
using System.Xml.Linq;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Responsible for handeling operation for PatientDischarges
    /// </summary>
    public interface IPatientDischargeRepository
    {
        /// <summary>
        /// Creates a patientdischarge-entity and updates the setting value for patientdischarge on setting by the given values
        /// </summary>
        /// <param name="patientId">Id to a patient</param>
        /// <param name="organizationUnit">organization-unit</param>
        /// <param name="avdeling">The department of the track</param>
        /// <param name="skrivLibVedUtskrivning">Indicates if lib will be saved at discharge by the user manually or system automatically</param>
        /// <returns>A patientdischarge</returns>
        PatientDischarge Create(Guid patientId, String organizationUnit, String avdeling, XElement skrivLibVedUtskrivning);

        /// <summary>
        /// Gets the patientDischarge info by patient id
        /// </summary>
        /// <param name="patientId">Id to a patient</param>
        /// <returns>A patientDischarge if found - otherwise null</returns>
        PatientDischarge Get(Guid patientId);

        /// <summary>
        /// Sets the status for a patientDischarge and store the values in the database.
        /// Status < > StatusURL < > StatusURLTitle
        /// </summary>
        /// <param name="patientDischargeId">The patientDischarge to be updated </param>
        /// <param name="status">Status info to be updated</param>
        /// <returns>The PatientDischarge</returns>
        PatientDischarge SetDischargeStatus(Guid patientDischargeId, PatientDischargeStatus status);

        /// <summary>
        /// Sets a patientDischarge to a 'open' state
        /// </summary>
        /// <param name="patientDischargeId">The patientDischarge to be updated</param>
        /// <returns>the patientDischarge</returns>
        PatientDischarge Open(Guid patientDischargeId);

        /// <summary>
        /// Sets a patientDischarge to a 'closed' state
        /// </summary>
        /// <param name="patientDischargeId">The patientDischarge to be updated</param>
        /// <returns>the patientDischarge</returns>
        PatientDischarge Close(Guid patientDischargeId);
    }
}
