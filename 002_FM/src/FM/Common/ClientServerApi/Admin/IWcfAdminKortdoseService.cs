using System.Collections.Generic;
using System.ServiceModel;

namespace FM.Common.ClientServerApi.Admin
{
    /// <summary>
    /// The interface describes the service provider object for the admin
    /// operations.
    /// </summary>
    [ServiceContract]
    public interface IWcfAdminKortdoseService : IWcfKortdoseService
    {
        /// <summary>
        /// Gets the medicines for kortdose.
        /// </summary>
        /// <param name="kortdoseId">The kortdose id.</param>
        /// <returns>List of kortdose medicines.</returns>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.IList<KortdoseMedicines> GetMedicinesForKortdose(System.Guid kortdoseId);    
    
        /// <summary>
        /// Removes the kortdose.
        /// </summary>
        /// <param name="kortdoseId">The kortdose id.</param>
        [System.ServiceModel.OperationContract]
        void RemoveKortdose(System.Guid kortdoseId);

        /// <summary>
        /// Updates the kortdose.
        /// </summary>
        /// <param name="kortdose">The kortdose.</param>
        [System.ServiceModel.OperationContract]
        void UpdateKortdose(Kortdose kortdose);
        
        /// <summary>
        /// Removes the medication link.
        /// </summary>
        /// <param name="medicationKortdoseId">The medication kortdose id.</param>
        [System.ServiceModel.OperationContract]
        void RemoveMedicationLink(System.Guid medicationKortdoseId);
    }
}
