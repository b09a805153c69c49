/*
 * Builds M251 request MsgHeads for a patient. One takes a responsible organisation, new resept ids
 * and a flag for forwarding questions. The other is for medication review.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM251Generator
    {
        MsgHead RequestM251(PatientItem patient, Organisation organisationResponsible, IList<NewReseptId> newReseptIds, bool forwardQuestions);
        MsgHead RequestM251ForMedicationReview(PatientItem patient);
    }
}
