/*
 * Serializable record of a date and reason plus a typed message header.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace FM.Common.DataModel
{
    [DataContract]
    public class M7Item
    {
        /// <summary>
        /// Not a data member, so this header is never serialized itself; MsgHeadXml below carries
        /// it.
        /// </summary>
        public MsgHead.V2006_05_24.MsgHead MsgHead { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public string Reason { get; set; }

        [DataMember]
        private XElement MsgHeadXml
        {
            get { return MsgHead == null ? null : MsgHead.Untyped; }
            // A null XElement stays null; otherwise the explicit conversion rebuilds the typed
            // header from the XML.
            set { MsgHead = value == null ? null : (global::FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead)value; }
        }
    }
}
