/*
 * Builds an M271 request MsgHead for a patient, organisation and sender, with a flag to
 * deregister.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM27Generator
    {
        MsgHead RequestM271(PatientItem patient, Organisation organisationResponsible, User sender, bool deregister);
    }
}
