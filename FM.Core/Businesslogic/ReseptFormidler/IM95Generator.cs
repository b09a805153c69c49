/*
 * Declares two builders that return a MsgHead for a responsible Organisation and an int
 * compressionThreshold: one for a PatientLimitedInfo with new reference numbers, one for bare
 * reference numbers with an acceptedByPatient flag.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Collections.Generic;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM95Generator
    {
        MsgHead RequestM95(PatientLimitedInfo patient, Organisation organisationResponsible, IList<string> newReferenceNumbers, int compressionThreshold);
        MsgHead RequestM95WithoutFnrOrDnr(List<string> refNrsToQuery, bool acceptedByPatient, Organisation organisationResponsible, int compressionThreshold);
    }
}
