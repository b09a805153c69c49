/*
 * Builds and queues application receipts for an incoming message. SendAck makes a positive receipt
 * from the parsed message head. SendNack makes an error receipt and still recovers the original
 * id, date, type and sender when the head cannot be read as a whole. Both methods let the
 * AppRecGenerator build and validate the receipt XML. They then open a new interaction through the
 * TibMo, link it to the incoming context by ReferencedId and hand it to TibMo.Process. Failures
 * inside their try blocks are logged as trace events rather than rethrown.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework.Logging;
using FM.Common.Utilities;
using FM.Core.Framework.Logging;
using FM.Core.Framework.Tib;
using System;
using System.Linq;
using System.Xml.Linq;

namespace FM.Core.Tib.AppRec
{
    public class AckHandler : IAckHandler
    {
        private readonly IAppRecGenerator appRecGenerator;
        private readonly ITibMo tibMo;
        private readonly ILog log;

        public AckHandler(IAppRecGenerator appRecGenerator, ITibMo tibMo, ILog log)
        {
            this.appRecGenerator = appRecGenerator;
            this.tibMo = tibMo;
            this.log = log;
        }

        public void SendNack(Context context, string typeOfError, string errorMessage)
        {
            // Maps the caller's error string to an AppRecError entry by its V value; an unknown
            // typeOfError falls back to the entry whose V is "T99".
            var errorCode = AppRecError.AllValues.Where(codedValue => codedValue.V == typeOfError).FirstOrDefault();
            if (errorCode == null)
            {
                errorCode = AppRecError.AllValues.Where(codedValue => codedValue.V == "T99").First();
            }

            try
            {
                // Without a message there is nothing to answer, so only a parse failure is logged
                // in the else branch below.
                if (context.Message != null)
                {
                    var msgId = String.Empty;
                    var issueDate = DateTime.MinValue;
                    var msgType = (Common.DataModel.MsgHead.V2006_05_24.CS)null;
                    var sender = (Common.DataModel.MsgHead.V2006_05_24.Sender)null;
                    var reciever = (Common.DataModel.MsgHead.V2006_05_24.Receiver)null;
                    // The typed MsgHead conversion is tried first; any exception there, such as a
                    // missing MsgInfo, drops to the element-by-element fallback.
                    try
                    {
                        var msgHead = (Common.DataModel.MsgHead.V2006_05_24.MsgHead)(XElement)context.Message;
                        msgId = msgHead.MsgInfo.MsgId;
                        issueDate = msgHead.MsgInfo.GenDate;
                        msgType = msgHead.MsgInfo.Type;
                        sender = msgHead.MsgInfo.Sender;
                        reciever = msgHead.MsgInfo.Receiver;
                    }
                    catch
                    {
                        // The fallback reads MsgInfo children one at a time in the root's
                        // namespace, so one malformed field resets only its own value to the
                        // default. Receiver is never read here, so reciever stays null on this
                        // path.
                        var elementXx = (XElement)context.Message;
                        var elementX = elementXx.Element(elementXx.Name.Namespace + "MsgInfo");
                        if (elementX != null)
                        {
                            var elementId = elementX.Element(elementXx.Name.Namespace + "MsgId");
                            msgId = elementId == null ? String.Empty : elementId.Value;
                            var elementGenDate = elementX.Element(elementXx.Name.Namespace + "GenDate");
                            try
                            {
                                // A GenDate that DateTime.Parse rejects leaves issueDate at
                                // MinValue, which the check below treats as missing.
                                issueDate = elementGenDate == null ? DateTime.MinValue : DateTime.Parse(elementGenDate.Value);
                            }
                            catch
                            {
                                issueDate = DateTime.MinValue;
                            }
                            var elementType = elementX.Element(elementXx.Name.Namespace + "Type");
                            try
                            {
                                msgType = elementType == null
                                    ? (Common.DataModel.MsgHead.V2006_05_24.CS)null
                                    : (Common.DataModel.MsgHead.V2006_05_24.CS)elementType;
                            }
                            catch
                            {
                                msgType = null;
                            }
                            var elementSender = elementX.Element(elementXx.Name.Namespace + "Sender");
                            try
                            {
                                sender = elementSender == null
                                    ? (Common.DataModel.MsgHead.V2006_05_24.Sender)null
                                    : (Common.DataModel.MsgHead.V2006_05_24.Sender)elementSender;
                            }
                            catch
                            {
                                sender = null;
                            }
                        }
                    }
                    // Receiver is optional while the other four values are required. Example: a
                    // message with MsgId, GenDate and Type but no readable Sender takes the else
                    // branch and is only logged.
                    if (( ! String.IsNullOrWhiteSpace(msgId)
                        && (issueDate != DateTime.MinValue)
                        && ( msgType != null)
                        && (sender != null)))
                    {
                        // Recreate appRec from original
                        var appRec = appRecGenerator.NewNack(
                            msgId,
                            issueDate,
                            (CodedString)msgType,
                            sender,
                            errorCode,
                            reciever,
                            errorMessage);

                        // The cast requires the incoming TibPro to be an IncomingMsgHeadTibPro;
                        // any other type throws and ends in the NACKSendingFailed log below.
                        var nackContext = tibMo.InitializeInteraction(((Core.Tib.MsgHead.IncomingMsgHeadTibPro)context.TibPro).InteractionTypeForAcks, context.TibPro, appRec.ToString());
                        // Each receipt gets a fresh sequential GUID as its message id, and
                        // ReferencedId ties it back to the context being answered.
                        nackContext.MessageId = SequentialGuid.NewGuid().ToString();
                        nackContext.ReferencedId = context.Id;
                        nackContext.Message = appRec.Untyped;
                        tibMo.Process(nackContext, false);

                        log.Trace(new NackEnqueued(nackContext.Id, context.Id, nackContext.MessageAsText), false);
                    }
                    else
                    {
                        // NOTE since the NACK can not be created we log the message
                        log.TraceException(new ParsingForNACKSendingFailed(context.Id, context.MessageAsText));
                    }
                }
                else
                {
                    log.TraceException(new ParsingForNACKSendingFailed(context.Id, context.MessageAsText));
                }
            }
            catch (Exception e)
            {
                log.TraceException(new NACKSendingFailed(context.Id, context.MessageAsText, e));
            }
        }

        public void SendAck(Context context)
        {
            try
            {
                // Unlike SendNack there is no field-by-field fallback: the whole message must
                // convert to a MsgHead. Any conversion, generation or validation failure is caught
                // below and logged as AckSendingFailed.
                var originalMsgHead = (Common.DataModel.MsgHead.V2006_05_24.MsgHead)context.Message;
                var appRec = appRecGenerator.NewAck(originalMsgHead);
                // TibPro is used through its interface here, so no cast is needed; for Hl7TibPro
                // InteractionTypeForAcks is null.
                var ackContext = tibMo.InitializeInteraction(context.TibPro.InteractionTypeForAcks, context.TibPro, appRec.ToString());
                ackContext.MessageId = SequentialGuid.NewGuid().ToString();
                ackContext.ReferencedId = context.Id;
                ackContext.Message = appRec.Untyped;
                tibMo.Process(ackContext, false);

                log.Trace(new AckEnqueued(ackContext.Id, context.Id, ackContext.MessageAsText), false);

            }
            catch (Exception e)
            {
                log.TraceException(new AckSendingFailed(context.Id, context.MessageAsText, e));
            }


        }

    }
}
