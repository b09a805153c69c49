/*
 * Holds a patient's Guid, identifier string and LastKjLookupTime; all three are get-only, set once
 * in the constructor, which does no validation.
 */
using System;

namespace FM.Common.DataModel
{
    public class KjVarslingPatientInfo
    {
        public KjVarslingPatientInfo(Guid patientId, string patientIdent, DateTime lastKjLookupTime)
        {
            PatientId = patientId;
            PatientIdent = patientIdent;
            LastKjLookupTime = lastKjLookupTime;
        }

        public Guid PatientId { get; }
        public string PatientIdent { get; }
        public DateTime LastKjLookupTime { get; }
    }
}
