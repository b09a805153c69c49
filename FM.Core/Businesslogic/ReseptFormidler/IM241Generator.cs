/*
 * Builds an M241 request MsgHead for a patient, marking approval or not, with a coded consent type
 * and responsible organisation.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM241Generator
    {
MsgHead RequestM241(PatientItem patient, bool isApproval, CodedString consentByType, Organisation organisationResponsible);
    }
}
