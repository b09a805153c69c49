/*
 * Declares three bool checks for a PatientItem: one over an existing Samstemming with async and
 * lookup flags, one over a LookupResponse, and one over an incoming MsgHead.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface IKnowWhenToShowSamstemming
    {
        bool CaveSamstemmingShouldBeShown(PatientItem patient, Common.DataModel.Samstemming samstemming, bool isAsync, bool isRegisteringAsLibResponsible, bool isAutomaticKjLookup);
        bool LibSamstemmingShouldBeShown(PatientItem patient, bool isRegisteringAsLibResponsible, LookupResponse response, bool isAutomaticLookup);
        bool AsyncM25MessageShouldTriggerSamstemming(PatientItem patient, MsgHead message);
    }
}
