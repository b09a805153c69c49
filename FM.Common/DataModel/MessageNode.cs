/*
 * Builds a serializable tree of message nodes: an abstract base holds dates, ids, child items and
 * two MsgHead messages, and concrete nodes cover prescriptions, delivery groups and single
 * deliveries. Each MsgHead is serialized only in its XElement form, and the typed object is
 * rebuilt from that XML on first read, so a deserialized node still yields its message. Subclass
 * constructors fill the protected setters, and each subclass builds its display Name from
 * localized labels and the node's date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework.I18N;
using System.Xml.Linq;
using FM.Common.DataModel.Utlevering.V2013_10_08;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Registers the listed subclasses so a data contract serializer can read and write them where
    /// a MessageNode is declared, such as inside Items.
    /// </summary>
    [DataContract]
    [KnownType(typeof(PrescriptionNode))]
    [KnownType(typeof(DeliveryInfoNode))]
    [KnownType(typeof(DeliveryNode))]
    public abstract class MessageNode
    {
        public abstract string Name { get; }

        /// <summary>
        /// Not serialized, so after deserialization the field is null and the I18N getter fetches
        /// the shared instance again on first use.
        /// </summary>
        [IgnoreDataMember]
        private I18NProperties i18N;
        public I18NProperties I18N{
            get{ return this.i18N ?? (this.i18N = I18NProperties.Instance) ;}
        }

        [DataMember]
        public DateTime Date { get; protected set; }

        [DataMember]
        public DateTime? GenDate { get; protected set; }

        [DataMember]
        public String Id { get; protected set; }

        [DataMember]
        public String PublicId { get; protected set; }

        [DataMember]
        virtual public IList<MessageNode> Items { get; set; }

        public Utlevering.V2013_10_08.Utlevering Delivery { get; set; }

        /// <summary>
        /// Only the XML forms are data members; the typed fields beside them stay null after
        /// deserialization until a getter converts the XML.
        /// </summary>
        [DataMember]
        XElement untypedMessage;
        MsgHead.V2006_05_24.MsgHead message;

        [DataMember]
        XElement untypedPublicMessage;
        MsgHead.V2006_05_24.MsgHead publicMessage;
       
        public MsgHead.V2006_05_24.MsgHead Message
        {
            get
            {
                if (this.message == null && this.untypedMessage != null)
                {
                    this.message = (MsgHead.V2006_05_24.MsgHead)this.untypedMessage;
                }
                return this.message;
            }
            // Setting the message keeps both forms in step, so assigning null also clears the
            // serialized XML.
            set
            {
                this.message = value;
                this.untypedMessage = value == null ? null : value.Untyped;
            }    
        }

        public MsgHead.V2006_05_24.MsgHead PublicMessage
        {
            get
            {
                if (this.publicMessage == null && this.untypedPublicMessage != null)
                {
                    this.publicMessage = (MsgHead.V2006_05_24.MsgHead)this.untypedPublicMessage;
                }
                return this.publicMessage;
            }
            set
            {
                this.publicMessage = value;
                this.untypedPublicMessage = value == null ? null : value.Untyped;
            }
        }
    }

    [DataContract]
    public class PrescriptionNode : MessageNode
    {
        [DataMember]
        public bool IsComplete { get; private set; }

        /// <summary>
        /// A null isComplete counts as complete: null gives true, false gives false and true gives
        /// true. PublicId stays null when no public id is given.
        /// </summary>
        public PrescriptionNode(Guid id, DateTime date, bool? isComplete, Guid? publicId)
            : base()
        {
            this.Id = id.ToString();
            this.PublicId = publicId.HasValue ? publicId.ToString() : null;
            this.Date = date;
            this.IsComplete = !isComplete.HasValue || isComplete.Value;
        }

        /// <summary>
        /// Id, Date and Message are set only from a local head with a non-blank Id, and PublicId
        /// and PublicMessage only from such a public head. Otherwise those members keep their
        /// defaults (null and DateTime.MinValue). Date comes from the head's MsgInfo.GenDate.
        /// </summary>
        public PrescriptionNode(MsgHead.V2006_05_24.MsgHead localMsgHead, MsgHead.V2006_05_24.MsgHead publicMsgHead, bool? isComplete)
            : base()
        {
            if ((localMsgHead != null) && (!string.IsNullOrWhiteSpace(localMsgHead.Id)))
            {
                this.Id = localMsgHead.Id;
                this.Date = localMsgHead.MsgInfo.GenDate;
                this.Message = localMsgHead;
            }

            if ((publicMsgHead != null) && (!string.IsNullOrWhiteSpace(publicMsgHead.Id)))
            {
                this.PublicId = publicMsgHead.Id;
                this.PublicMessage = publicMsgHead;
            }

            this.IsComplete = !isComplete.HasValue || isComplete.Value;
        }

        public override string Name
        {
            get { return String.Format("{0} {1}", I18N.S35PrescriptionNodeLabel, this.Date.ToShortDateString()); }
        }
       
    }

    [DataContract]
    public class DeliveryInfoNode : MessageNode
    {

        public DeliveryInfoNode(IList<MessageNode> items)
            : base()
        {
            base.Items = items;
        }

        public override string Name
        {
            get { return String.Format("{0}", I18N.S35Deliveries); }
        }

        /// <summary>
        /// Each read returns a new list with the newest Date first and GenDate breaking ties (a
        /// null GenDate sorts last), so changes to that list never reach the stored items. The
        /// stored list must not be null, or the sort throws. Writes go to the base property.
        /// </summary>
        public override IList<MessageNode> Items
        {
            get
            {
                return base.Items.OrderByDescending(i => i.Date).ThenByDescending(i => i.GenDate).ToList<MessageNode>();
            }
        }
    }

    [DataContract]
    public class DeliveryNode : MessageNode
    {

        public DeliveryNode(Guid id, DateTime date, DateTime? genDate = null) : base()
        {
            this.Id = id.ToString();
            this.Date = date;
            this.GenDate = genDate;
        }

        public override string Name
        {
            get { return String.Format("{0}", this.Date.ToShortDateString()); }
        }
    }

    [DataContract]
    public class SisteUtleveringNode : MessageNode
    {

        public SisteUtleveringNode(Guid id, DateTime date) : base()
        {
            this.Id = id.ToString();
            this.Date = date;
        }

        public override string Name
        {
            get { return String.Format("{0}", this.Date.ToShortDateString()); }
        }
    }
}
