/*
 * Declares one builder returning a MsgHead from an Organisation, a prescription id string and a
 * compression threshold.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM97Generator
    {
        MsgHead RequestM97(Organisation organisationResponsible, string prescriptionRfId, int compressionThreshold);
    }
}
