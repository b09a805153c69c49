/*
 * Sends a signed M911 message to the server through IWcfM911Sender and returns its LookupResponse;
 * the message's Untyped form is sent rather than the MsgHead object, and the flags are passed
 * through unchanged.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;

namespace FM.Client.Model
{
    internal class M911SenderService : ModelServiceBase, IM911SenderService
    {
        private readonly IWcfM911Sender service;

        public M911SenderService(IWcfM911Sender service)
        {
            this.service = service;
        }

        public LookupResponse SendM911(MsgHead signedM911Message, Guid patientId, bool isRegisteringAsLibResponsible, bool handleResponse, bool isAutomaticLookup)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.SendM911(signedM911Message.Untyped, patientId, isRegisteringAsLibResponsible, handleResponse, isAutomaticLookup));

        }
    }
}
