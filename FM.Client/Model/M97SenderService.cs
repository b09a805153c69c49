/*
 * Sends a signed M97 message in its Untyped form to the server through IWcfM97Sender and returns
 * the server's M97Response directly to the caller.
 */
using System;
using System.ServiceModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Client.Framework;

namespace FM.Client.Model
{
    public class M97SenderService : ModelServiceBase, IM97SenderService
    {
        private readonly IWcfM97Sender service;

        public M97SenderService(IWcfM97Sender service)
        {
            this.service = service;
        }



        public M97Response SendM97(MsgHead signedM97Message, Guid patientId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.SendM97(signedM97Message.Untyped, patientId));
        }
    }
}
