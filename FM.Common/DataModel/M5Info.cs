/*
 * Wraps an outgoing MsgHead message, serialized as its XML element alongside a DocumentId, and
 * lazily builds a converted copy of it. M5ConvertedClone makes that copy on first read with an
 * IRootDocumentConverter from the StructureMap container and caches it. UpdateM5 swaps the message
 * and drops the cache so the next read converts the new one. TilbakekallingConvertedClone reads
 * from the converted copy, not the stored message.
 */
namespace FM.Common.DataModel
{
    using M5.V2013_04_16;
    using MsgHead.V2006_05_24;
    using StructureMap;
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using DocumentConverter;

    [DataContract]
    public class M5Info
    {
        /// <summary>
        /// Cache for M5ConvertedClone; it is not a data member, so it starts null after
        /// deserialization and is rebuilt on demand.
        /// </summary>
        private MsgHead.V2006_05_24.MsgHead m5ConvertedClone;

        public M5Info()
        {
        }

        public M5Info(MsgHead.V2006_05_24.MsgHead message)
        {
            this.MsgHead = message;
        }

        [DataMember]
        private XElement MsgHeadXml
        {
            get { return this.MsgHead?.Untyped; }
            set { this.MsgHead = (value == null) ? null : (MsgHead.V2006_05_24.MsgHead)value; }
        }

        [DataMember]
        public string DocumentId { get; set; }

        private MsgHead.V2006_05_24.MsgHead MsgHead { get; set; }

        public MsgHead.V2006_05_24.MsgHead OutgoingMsgHead => this.MsgHead;

        public void UpdateM5(MsgHead.V2006_05_24.MsgHead m5)
        {
            this.MsgHead = m5;
            // Clearing the cache here keeps M5ConvertedClone from returning a conversion of the
            // previous message.
            this.m5ConvertedClone = null;
        }

        public MsgHead.V2006_05_24.MsgHead M5ConvertedClone
        {
            get
            {
                // With no message, null is returned and nothing is cached, so a later read tries
                // again.
                if (this.m5ConvertedClone == null && this.MsgHead != null)
                {
                    var converter = ObjectFactory.GetInstance<IRootDocumentConverter>();
                    // The XElement copy constructor makes a deep copy, so the converter never
                    // works on the stored message's own XML.
                    var original = new XElement(this.MsgHead.Untyped);
                    this.m5ConvertedClone = (MsgHead.V2006_05_24.MsgHead)converter.ConvertDocument(original);
                }

                return this.m5ConvertedClone;
            }
        }

        public Tilbakekalling TilbakekallingConvertedClone
        {
            get
            {
                // Returns null when there is no converted message or it does not report a single
                // Tilbakekalling document.
                if (this.M5ConvertedClone != null && this.M5ConvertedClone.ExistsSingleDocumentOfType<Tilbakekalling>())
                {
                    return this.M5ConvertedClone.FindSingleDocument<Tilbakekalling>();
                }

                return null;
            }
        }
    }
}
