/*
 * Passes a client's signed M911 to the M911 sender as a typed MsgHead and adds the current user
 * from the injected user information, so the client never supplies the user. The lookup response
 * comes back unchanged.
 */
using System;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.ReseptFormidler;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over IM911Sender; the message is sent on behalf of the calling user.
    /// </summary>
    public class WcfM911Sender : IWcfM911Sender
    {
        private readonly IM911Sender m911Sender;

        private readonly IUserInformation userInformation;

        public WcfM911Sender(IM911Sender m911Sender, IUserInformation userInformation)
        {
            this.m911Sender = m911Sender;
            this.userInformation = userInformation;
        }

        public LookupResponse SendM911(XElement signedM911Message, Guid patientId, bool isRegisteringAsLibResponsible, bool handleResponse, bool isAutomaticLookup)
        {
            // The user is read at call time rather than in the constructor, so each call sends
            // whatever user the injected information holds then; the flags pass through in the
            // same order.
            return this.m911Sender.SendM911((MsgHead)signedM911Message, patientId, isRegisteringAsLibResponsible, this.userInformation.User, handleResponse, isAutomaticLookup);
        }
    }
}
