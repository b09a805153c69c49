/*
 * Processes and sends an M251 MsgHead for a patient, returning an M251Response.
 */
using FM.Common.DataModel;
using System;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM251Sender
    {
        Common.ClientServerApi.M251Response ProcessAndSendM251(Common.DataModel.MsgHead.V2006_05_24.MsgHead m251, Guid patientId);
    }
}
