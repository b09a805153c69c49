/*
 * Builds AppRec messages: an ack from the received MsgHead, or a nack from the original message's
 * fields plus a coded error type.
 */
namespace FM.Core.Tib.AppRec
{
    using System;
    using FM.Common.DataModel;
    using FM.Common.DataModel.AppRec.V2004_11_20;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using Receiver = FM.Common.DataModel.MsgHead.V2006_05_24.Receiver;
    using Sender = FM.Common.DataModel.MsgHead.V2006_05_24.Sender;

    public interface IAppRecGenerator
    {
        AppRec NewAck(MsgHead messageToAck);
        /// <summary>
        /// The original message's fields are passed one by one; errorMessage is optional and
        /// defaults to null.
        /// </summary>
        AppRec NewNack(
            string originalMsgId,
            DateTime originalMsgIssueDate,
            CodedString originalMsgType,
            Sender originalMsgSender,
            CodedValue errorType,
            Receiver originalMsgReceiver,
            string errorMessage = null);
    }
}
