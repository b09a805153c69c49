/*
 * Handles messages in both directions for the MsgHead interaction. On the incoming side, an AppRec
 * root is treated as an acknowledgement: it is matched to the sent message it acknowledges, the
 * persister marks that message acked, nacks are logged, and the business handler is told about the
 * original message. Every other incoming message goes to the outgoing bit, and an ack is sent
 * afterwards if the context asks for one. The outgoing class only forwards Process and ReSend to
 * its bit.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;
using FM.Core.Framework.Tib;
using FM.Core.Framework.Tib.bit;
using FM.Core.Framework.Tib.pro;
using FM.Common.Framework;
using FM.Common.DataModel.AppRec.V2004_11_20;
using static FM.Common.DataModel.CodingSystems;
using FM.Core.Framework.Tib.Persistence;
using FM.Core.Tib.AppRec;
using FM.Core.Businesslogic;

namespace FM.Core.Tib.MsgHead
{
    using AppRec = FM.Common.DataModel.AppRec.V2004_11_20.AppRec;

    public class IncomingMsgHeadTibPro : ITibPro
    {
        #region Public interface

        public ITibBitOut TibBitOut { get; private set; }
        public string InteractionTypeForAcks { get; private set; }

        public IncomingMsgHeadTibPro(ITibBitOut tibBitOut, string interactionTypeForAcks, ILog log, IServiceLocator serviceLocator)
        {
            TibBitOut = tibBitOut;
            InteractionTypeForAcks = interactionTypeForAcks;
            this.serviceLocator = serviceLocator;
            this.log = log;
        }

        #endregion

        #region Private variables
        private readonly ILog log;
        private readonly IServiceLocator serviceLocator;
        #endregion

        #region Private helper methods
        private static bool IsAck(XElement message)
        {
            return (message != null) && (message.Name.LocalName == "AppRec");
        }

        private AppRec GetMessageAsAppRec(XElement message)
        {
            return (message != null && IsAck(message)) ? (AppRec)message : null;
        }

        /// <summary>
        /// Builds one line per Error element in the form "Error code=V, DN" followed by CRLF, so
        /// two errors give two lines. An Ok status returns an empty string.
        /// </summary>
        private string GetNackErrorMessage(AppRec appRec)
        {
            if (!IsNack(appRec)) return "";
            return appRec.Error.Aggregate("", (current, errorNode) => current + string.Format("Error code={0}, {1}\r\n", errorNode.V, errorNode.DN));
        }

        private static bool IsWarning(AppRec appRec)
        {
            return appRec.Status == AppRecStatus.ContentError;
        }

        /// <summary>
        /// Any status other than Ok counts as a nack, so a ContentError status is both a nack and a
        /// warning.
        /// </summary>
        private static bool IsNack(AppRec appRec)
        {
            return (appRec.Status != AppRecStatus.Ok);
        }

        /// <summary>
        /// SetContextAcked runs first because it fills context.ReferencedId, which the lookup of
        /// the original done message below depends on. An unknown acked id throws before any
        /// logging or business handling happens.
        /// </summary>
        private void ProcessAck(Context context)
        {
            if (IsAck(context.Message))
            {
                var appRec = GetMessageAsAppRec(context.Message);
                var ackedMessageId = appRec.OriginalMsgId.Id;
                SetContextAcked(context, ackedMessageId);
                var isNack = IsNack(appRec);
                
                if (isNack)
                    log.Trace(new NackReceived(context.Id, ackedMessageId, GetNackErrorMessage(appRec)));

                if (context.ReferencedId.HasValue)
                {
                    var originalContext = serviceLocator.Get<IMessagePersister>().GetDoneMessageByMessageId(context.ReferencedId.Value);
                    context.AckedMessage = originalContext.Message;

                    // The business handler receives the original context's id, not the ack's,
                    // together with the nack flag.
                    using (new RequestScope())
                    {
                        serviceLocator.Get<IAppRecBusinessHandler>().ProcessMessage(originalContext.Id, isNack);
                    }
                }
            }
        }

        /// <summary>
        /// Maps the acked message id to the context id under which that message was sent.
        /// Guid.Empty from the persister means no such message, and the ack is rejected.
        /// </summary>
        private void SetContextAcked(Context context, string ackedMessageId)
        {
            var messagePersister = serviceLocator.Get<IMessagePersister>();
            var referencedId = messagePersister.GetContextIdFromSentMessageId(ackedMessageId);
            if (referencedId != Guid.Empty)
            {
                context.ReferencedId = referencedId;
                var appRec = GetMessageAsAppRec(context.Message);
                messagePersister.SetAcked(referencedId, appRec != null && IsNack(appRec), IsWarning(appRec));
            }
            else
            {
                throw new ArgumentException("Ack message with unknown acked-MessageId received.");
            }
        }

        #endregion

        #region ITibPro implementation

        public void Process(Context context)
        {
            // Acks never expect an ack themselves, so the flag is cleared before the ack is
            // processed and the outgoing bit is skipped.
            if (IsAck(context.Message))
            {
                context.ExpectAck = false;
                ProcessAck(context);
                return;
            }

            TibBitOut.Process(context);

            CreateAck(context);
        }

        /// <summary>
        /// The flag is cleared whether or not an ack was sent, so on every normal return from
        /// Process the context has ExpectAck false.
        /// </summary>
        private void CreateAck(Context context)
        {
            if (context.ExpectAck)
            {
                serviceLocator.Get<IAckHandler>().SendAck(context);
            }

            context.ExpectAck = false;
        }


        /// <summary>
        /// Resending only repeats the outgoing bit; no ack is created.
        /// </summary>
        public void ReSend(Context context)
        {
            TibBitOut.ReSend(context);
        }
        #endregion
    }

    #region Outgoing Pro

    public class OutgoingMsgHeadTibPro : ITibPro
    {
        #region Public interface

        public ITibBitOut TibBitOut { get; private set; }
        public string InteractionTypeForAcks { get { return null; } }

        public OutgoingMsgHeadTibPro(ITibBitOut tibBitOut)
        {
            TibBitOut = tibBitOut;
        }

        #endregion

        #region ITibPro implementation

        public void Process(Context context)
        {
            TibBitOut.Process(context);
        }


        public void ReSend(Context context)
        {
            TibBitOut.ReSend(context);
        }
        #endregion
    }

    #endregion
}
