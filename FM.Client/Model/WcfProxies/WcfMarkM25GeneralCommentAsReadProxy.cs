/*
 * Forwards a patient id, a user id and a timestamp to the operation that updates received M25
 * general comments to seen, and returns that operation's bool. It is built from a connection
 * manager and credentials, like the M97 sender.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    public class WcfMarkM25GeneralCommentAsReadProxy : WcfServiceClient<IWcfMarkM25GeneralCommentAsRead>,
        IWcfMarkM25GeneralCommentAsRead
    {
        public WcfMarkM25GeneralCommentAsReadProxy(IServerAddressConnectionManager serverAddressConnectionManager,
            IWcfServiceCredentials credentials)
            : base(serverAddressConnectionManager, credentials)
        {
        }

        public bool UpdateAllReceivedM25GeneralCommentsToSeen(Guid patientId, Guid userId, DateTime created)
        {
            return Execute(x => x.UpdateAllReceivedM25GeneralCommentsToSeen(patientId, userId, created));
        }
    }
}
