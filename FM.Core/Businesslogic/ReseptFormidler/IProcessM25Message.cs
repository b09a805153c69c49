/*
 * Declares two void operations: Process consumes a LookupResponse for a PatientItem with a
 * nullable m251Date, and RejectLine handles one EnkeltoppforingLIB for a patient id.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using System;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IProcessM25Message
    {
        void Process(LookupResponse result, PatientItem patient, string pharmacyHerId, bool isRegisteringAsLibAns, DateTime? m251Date);
        void RejectLine(EnkeltoppforingLIB enkeltoppforingLib, Guid patientId);
    }
}
