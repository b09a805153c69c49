namespace FM.Core.Framework.Tib
{
    using System;
    using System.Xml.Linq;

    using FM.Core.Framework.Tib.pro;

    /// <summary>
    /// One message on its way through the TIB: its interaction type (the queue it travels), the
    /// message as XML and as text, and what the persister records about it (sequence number, the
    /// document it is stored as, the message it answers, the number of sends). A context read back
    /// from the database has no TibPro; the worker then takes the processor of its interaction.
    /// </summary>
    public class Context
    {
        public Context(ITibPro tibPro, string interactionType, Guid id)
        {
            TibPro = tibPro;
            InteractionType = interactionType;
            Id = id;
        }

        public Guid Id { get; private set; }

        public string InteractionType { get; private set; }

        public ITibPro TibPro { get; set; }

        public XElement Message { get; set; }

        public string MessageAsText { get; set; }

        public string MessageId { get; set; }

        public Guid DocumentId { get; set; }

        public Guid? ReferencedId { get; set; }

        /// <summary>
        /// For an acknowledgement: the message it acknowledges.
        /// </summary>
        public XElement AckedMessage { get; set; }

        public int SequenceNo { get; set; }

        public int SendCount { get; set; }

        /// <summary>
        /// Sent messages wait for an acknowledgement before they count as done.
        /// </summary>
        public bool ExpectAck { get; set; }

        /// <summary>
        /// The message came from the other party (its interaction's processor answers with acks).
        /// </summary>
        public bool IsIncoming { get; set; }
    }
}
