/*
 * Declares validators that check RfResponse, LookupResponse and VibItemInfoBase data against a
 * PatientLimitedInfo; all of them are void except ValidateForPersisting, which returns a bool for
 * a message Patient.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Collections.Generic;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IRfReseptRefNumbersValidator
    {
        /// <summary>
        /// Validate is overloaded on the response type, so an RfResponse and a LookupResponse are
        /// checked with the same reference-number list and patient.
        /// </summary>
        void Validate(RfResponse rfResponse, IList<string> newReferenceNumbers, PatientLimitedInfo patient);
        void Validate(LookupResponse rfLookupResponse, IList<string> newReferenceNumbers, PatientLimitedInfo patient);
        void ValidateFnrAndDnr(RfResponse rfResponse, IEnumerable<string> refNumbers, PatientLimitedInfo patient);
        void ValidateSingleVibItem(VibItemInfoBase vib, PatientLimitedInfo patient);
        bool ValidateForPersisting(Patient msgInfoPatient, PatientLimitedInfo patient);
        void ValidateVibItemInfo(VibItemInfoBase vibItemInfo, PatientLimitedInfo patient);
    }
}
