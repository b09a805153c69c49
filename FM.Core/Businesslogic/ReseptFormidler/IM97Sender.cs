/*
 * Declares one call that takes a MsgHead and a patient id and returns an M97Response.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM97Sender
    {
        M97Response SendM97(MsgHead m97Signed, Guid patientId);
    }
}
