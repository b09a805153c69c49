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
        // GetMedicinesForKortdose, RemoveKortdose, UpdateKortdose and RemoveMedicationLink stand in
        // IWcfKortdoseService, which this contract extends (WCF refuses a contract that holds an
        // operation twice).
    }
}
