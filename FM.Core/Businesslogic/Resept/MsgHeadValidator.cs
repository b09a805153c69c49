using System;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Exceptions;

namespace FM.Core.Businesslogic.Resept
{
    /// <summary>
    /// Checks an outgoing (or received) message head before it is sent on: against the message schemas, as the
    /// message dispatcher checks incoming messages, and its enveloped signature. The callers (SendM1Action and the
    /// other senders) treat both failures as an invalid message head: a schema failure is a DataStructureException, a
    /// signature failure a BusinessLogicException.
    /// </summary>
    public class MsgHeadValidator : IMsgHeadValidator
    {
        private readonly IXDocumentValidator documentValidator;
        private readonly IXDocumentSigner documentSigner;

        public MsgHeadValidator(IXDocumentValidator documentValidator, IXDocumentSigner documentSigner)
        {
            this.documentValidator = documentValidator;
            this.documentSigner = documentSigner;
        }

        public Tuple<bool, string> IsValid(MsgHead msgHead)
        {
            if (msgHead == null)
            {
                return new Tuple<bool, string>(false, "No message head");
            }

            // A copy in a document of its own, so the head is never reparented.
            return this.documentValidator.IsValid(new XDocument(new XElement(msgHead.Untyped)));
        }

        public void AssertIsValid(MsgHead msgHead)
        {
            var result = this.IsValid(msgHead);
            if (!result.Item1)
            {
                throw new DataStructureException("Message head is not valid: " + result.Item2);
            }
        }

        /// <summary>
        /// The head must carry exactly one signature that its own certificate's public key verifies; the certificate
        /// chain is left to the receiver (as the configuration wizard checks signatures).
        /// </summary>
        public void AssertSignature(MsgHead msgHead)
        {
            if (msgHead == null)
            {
                throw new BusinessLogicException("No message head to check the signature of");
            }

            try
            {
                this.documentSigner.AssertSignatureIsValid(new XDocument(new XElement(msgHead.Untyped)), true);
            }
            catch (ArgumentException e)
            {
                throw new BusinessLogicException("Message head signature is not valid: " + e.Message);
            }
        }
    }
}
