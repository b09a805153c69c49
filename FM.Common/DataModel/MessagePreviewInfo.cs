/*
 * Pairs a local and a public MsgHead message, keeping each as serialized XML and converting it to
 * a typed MsgHead only when needed. The constructor stores only the XML, so the typed form is
 * built on the first read of Message or PublicMessage.
 */
using System.Runtime.Serialization;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Xml.Linq;

namespace FM.Common.DataModel
{
    [DataContract]
    public class MessagePreviewInfo
    {
        [DataMember]
        XElement untypedMessage;
        MsgHead.V2006_05_24.MsgHead message;

        [DataMember]
        XElement untypedPublicMessage;
        MsgHead.V2006_05_24.MsgHead publicMessage;
        
        public MessagePreviewInfo(XElement localDoc, XElement publicDoc)
        {
            this.untypedMessage = localDoc;
            this.untypedPublicMessage = publicDoc;
        }

        public MsgHead.V2006_05_24.MsgHead Message
        {
            get
            {
                // Converts once and caches the result; when the XML is null, the result stays
                // null.
                if (this.message == null && this.untypedMessage != null)
                {
                    this.message = (MsgHead.V2006_05_24.MsgHead)this.untypedMessage;
                }
                return this.message;
            }
            set
            {
                // Replacing the typed message also replaces its XML, so the serialized form always
                // matches what was set.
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
}
