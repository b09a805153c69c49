/*
 * Serializable description of a trade-goods product: whether it can be prescribed, whether it is a
 * group, its reimbursement and group codes and its identifier. An explicit data contract namespace
 * fixes its wire name.
 */
using FM.Common.DataModel;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class HandelsvareInfo
    {
        [DataMember]
        public bool IsPrescribable { get; set; }

        /// <summary>
        /// Kept as a raw XML element, so it crosses the contract untyped.
        /// </summary>
        [DataMember]
        public XElement MedForbMatr { get; set; }

        [DataMember]
        public CodedValue Refusionshjemmel { get; set; }

        [DataMember]
        public CodedValue ProductGroupNr { get; set; }

        [DataMember]
        public bool IsGroup { get; set; }

        [DataMember]
        public string FestId { get; set; }
    }
}
