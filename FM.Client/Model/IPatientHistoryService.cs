/*
 * Declares three history reads for a patient, keyed only by patient id, that return Lib, Nib and
 * Fib item info sequences respectively.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;

namespace FM.Client.Model
{
    public interface IPatientHistoryService
    {
        IEnumerable<LibItemInfo> LoadHistoryLibItemInfoForPatient(Guid patientId);
        IEnumerable<NibItemInfo> LoadHistoryNibItemInfoForPatient(Guid patientId);
        IEnumerable<FibItemInfo> LoadHistoryFibItemInfoForPatient(Guid patientId);
    }
}
