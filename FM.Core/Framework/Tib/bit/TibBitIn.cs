/*
 * Abstract base for receiving messages of one interaction type; subclasses supply start, stop,
 * parsing and message-id extraction. Each message is registered with tibMo as text, parsed, given
 * an id, checked for duplicates and then processed, followed by the PostProcessMessage hook. A
 * duplicate is marked and, when acks are expected, its original ack is sent again; a failure may
 * send a nack, is saved and logged, and is then rethrown.
 */
using System;
using System.Xml.Linq;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;
using FM.Core.Framework.Tib.Persistence;
using FM.Core.Framework.Tib.pro;
using FM.Core.Tib.AppRec;

namespace FM.Core.Framework.Tib.bit
{
    public abstract class TibBitIn : ITibBitIn
    {
        protected readonly ILog log;
        private readonly IMessagePersister messagePersister;
        private readonly IAckHandler ackHandler;
        protected readonly ITibMo tibMo;

        public abstract void Start();
        public abstract void Stop();
        protected abstract string GetMessageId(XElement message);
        protected abstract XElement ParseIncoming(object message);

        protected TibBitIn(ITibMo tibMo, string interactionType, ILog log, IMessagePersister messagePersister, IAckHandler ackHandler)
        {
            InteractionType = interactionType;
            this.tibMo = tibMo;
            this.log = log;
            this.messagePersister = messagePersister;
            this.ackHandler = ackHandler;

            // Acks are off until a caller sets ExpectAck; the value is copied into each message's
            // context.
            ExpectAck = false;
        }

        public string InteractionType { get; set; }
        public ITibPro TibPro { get; set; }
        public ITibPro AckTibPro { get; set; }
        public bool ExpectAck { get; set; }

        public void ProcessAsynchronousIncomingMessage(object message)
        {
            ProcessAsynchronousIncomingMessage(message, Guid.Empty);
        }

        public void PersistOutgoingMessageUsingCurrentTxScope(object message, Guid documentId)
        {
            // Same path as incoming processing, but passes true as
            // useTransactionScopeForMessagePersisting to tibMo.Process.
            ProcessAsynchronousIncomingMessage(message, documentId, true);
        }

        public void ProcessAsynchronousIncomingMessage(object message, Guid documentId)
        {
            ProcessAsynchronousIncomingMessage(message, documentId, false);
        }

        private void ProcessAsynchronousIncomingMessage(object message, Guid documentId, bool useTransactionScopeForMessagePersisting)
        {
            // MessageAsString runs before the try block, so a message that is neither a string nor
            // an XElement throws without a nack or an error record.
            var context = tibMo.InitializeInteraction(InteractionType, TibPro, MessageAsString(message), documentId);
            context.ExpectAck = ExpectAck;

            // Records the stage reached; on failure this code is passed to the nack as its error
            // type.
            var step = "";

            try
            {
                step = "T01";
                context.Message = ParseIncoming(message);

                step = "T99";
                context.MessageId = GetMessageId(context.Message);

                step = "X99";

                // Without a message id the duplicate check is skipped and the message is
                // processed.
                if (!string.IsNullOrEmpty(context.MessageId) && messagePersister.IsDuplicate(context))
                    HandleDuplicateMessage(context);
                else
                {
                    tibMo.Process(context, useTransactionScopeForMessagePersisting);
                    // Not reached for duplicates or when processing throws.
                    PostProcessMessage(message);
                }


            }
            catch (Exception e)
            {
                HandleProcessingError(message, context, step, e);
                // The original exception is rethrown after error handling; failures of the nack or
                // of saving the error are caught and logged there.
                throw;
            }
        }


        private void HandleProcessingError(object message, Context context, string typeOfError, Exception e)
        {

            // A nack goes out only for incoming messages when acks are expected; the error is
            // saved even when the nack fails.
            if (ExpectAck && context.IsIncoming)
            {
                try
                {
                    SendNack(message, context, typeOfError, e.Message);
                }
                catch (Exception nackEx)
                {
                    log.TraceException(new MessageProcessingFailed(context.Id, nackEx));
                }
            }


            try
            {
                messagePersister.SetErrorFromNew(context, e.Message);
                log.TraceException(new MessageProcessingFailed(context.Id, e));
            }
            catch (Exception ex)
            {
                log.TraceException(new MessageErrorSaveFailed(context.Id, ex));
            }
        }

        private void HandleDuplicateMessage(Context context)
        {
            messagePersister.SetDuplicate(context);

            if (context.ExpectAck)
            {
                // The ack is found through the context of the first message with the same id and
                // resent through AckTibPro, which must be set when acks are expected.
                var originalContextId = messagePersister.GetOriginalContextId(context.MessageId);
                var originalAcknowledgeContext = messagePersister.GetOriginalAckFromContextId(originalContextId);

                if (originalAcknowledgeContext != null)
                {
                    originalAcknowledgeContext.TibPro = AckTibPro;
                    AckTibPro.ReSend(originalAcknowledgeContext);
                    log.Trace(new OriginalAckResent(context.Id, originalContextId, originalAcknowledgeContext.Id), false);
                }
                else
                {
                    // With no original ack found, only a trace is written and nothing is sent.
                    log.Trace(new NoAckResent(context.Id, originalContextId), false);
                }
            }
        }


        private void SendNack(object message, Context context, string typeOfError, string errorMessage)
        {
            ackHandler.SendNack(context, typeOfError, errorMessage);
        }

        protected virtual void PostProcessMessage(object message)
        {
        }

        /// <summary>
        /// Strings pass through; an XElement is written without indentation or line breaks; any
        /// other type throws ArgumentException.
        /// </summary>
        protected virtual string MessageAsString(object message)
        {
            if (message is string)
            {
                return (string)message;
            }

            if (message is XElement)
            {
                return ((XElement)message).ToString(SaveOptions.DisableFormatting);
            }

            throw new ArgumentException("Incoming message cannot be converted to a string.");
        }
    }
}
