/*
 * Builds an M2 request MsgHead for a patient and responsible organisation.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM2Generator
    {
        MsgHead RequestM2(PatientItem patient, Organisation organisationResponsible);
    }
}
