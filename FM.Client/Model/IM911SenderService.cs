/*
 * Sends an already signed M911 message for a patient and returns a LookupResponse. Flags mark
 * automatic lookups and whether the response is handled.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model
{
    public interface IM911SenderService
    {
        LookupResponse SendM911(MsgHead signedM911Message, Guid patientId, bool isRegisteringAsLibResponsible, bool handleResponse, bool isAutomaticLookup);
    }
}
