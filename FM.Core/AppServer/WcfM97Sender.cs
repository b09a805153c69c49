/*
 * Casts the client's signed M97 XML to MsgHead and forwards it with the patient id, returning the
 * sender's response unchanged.
 */
using System;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.ReseptFormidler;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over IM97Sender.
    /// </summary>
    public class WcfM97Sender : IWcfM97Sender
    {
        private readonly IM97Sender m97Sender;

        public WcfM97Sender(IM97Sender m97Sender)
        {
            this.m97Sender = m97Sender;
        }

        public M97Response SendM97(XElement signedM97MsgHead, Guid patientId)
        {
            // No user is added here, unlike the M911 facade.
            return this.m97Sender.SendM97((MsgHead)signedM97MsgHead, patientId);
        }
    }
}
