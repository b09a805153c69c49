/*
 * Builds MsgHead envelopes around XTypedElement content for a message type. Variants cover a plain
 * patient message, EPJ API prescriptions, and messages ready for signing with a MsgHeadReceiver,
 * organisation or institution and sender. Helpers fix XML ordering and copy sender and receiver
 * info between messages.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xml.Schema.Linq;

namespace FM.Core.Businesslogic.Resept
{
    public interface IMsgHeadGenerator
    {
        /// <summary>
        /// refToParent is optional and defaults to null.
        /// </summary>
        MsgHead NewMsgHead(CS messageType, FM.Common.DataModel.MsgHead.V2006_05_24.Patient patient, XTypedElement content, string refToParent = null);
        /// <summary>
        /// msgId is optional, so callers may supply their own message id.
        /// </summary>
        MsgHead NewMsgHeadForEpjApiPrescriptions(FM.Common.DataModel.MsgHead.V2006_05_24.Patient patient, XTypedElement content, string msgId = null);
        MsgHead NewMsgHeadReadyForSigning(CS messageType, PatientItem patient, XTypedElement content, MsgHeadReceiver receiver, Organisation organisationResponsible, User sender, string refToParent = null);
		MsgHead NewMsgHeadReadyForSigning(CS messageType,XTypedElement content,MsgHeadReceiver receiver, Institution institution, User sender);
        /// <summary>
        /// This signing variant takes an institution but no User sender.
        /// </summary>
        MsgHead NewMsgHeadWithNoSenderHealthcareProfessionalReadyForSigning(CS messageType, PatientItem patient, XTypedElement content, MsgHeadReceiver receiver, Institution institution);
        MsgHead NewMsgHeadWithSenderAndReceiver(CS messageType, XTypedElement content, Institution institution);
        MsgHead NewMsgHeadWithSenderAndReceiver(CS messageType, XTypedElement content, Institution institution, User sender);
        /// <summary>
        /// Returns nothing, so it changes the passed MsgHead.
        /// </summary>
        void FixXmlSorting(MsgHead msgHead);
        /// <summary>
        /// Copies from original onto clone, so argument order matters.
        /// </summary>
        void CopyMsgInfoSenderAndReceiver(MsgHead original, MsgHead clone);

    }
}
