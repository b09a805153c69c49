/*
 * Sends an already signed M97 message for a patient and returns the M97Response.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model
{
    public interface IM97SenderService
    {
        M97Response SendM97(MsgHead signedM97Message, Guid patientId);
    }    
}
