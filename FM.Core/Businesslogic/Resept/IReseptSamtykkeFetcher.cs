/*
 * Fetches resept samtykke from a MsgHead request and returns it as a PatientItem.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.Resept
{
    public interface IReseptSamtykkeFetcher
    {
        PatientItem FetchReseptSamtykke(MsgHead request);
    }
}
