/*
 * Sends a signed M911 MsgHead for a patient and returns a LookupResponse. Flags cover registering
 * as Lib responsible, whether to handle the response, and automatic lookups.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM911Sender
    {
        LookupResponse SendM911(Common.DataModel.MsgHead.V2006_05_24.MsgHead m911Signed, Guid patientId, bool isRegisteringAsLibResponsible, User currentUser, bool handleResponse, bool isAutomaticLookup);
    }
}
