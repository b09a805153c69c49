/*
 * Extends the shared prescription data with trade-goods fields: the product tree node, usage
 * guidance, whether a whole product group is prescribed, and that group's code.
 */
using System.Runtime.Serialization;

using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class HandelsvarePrescriptionData : BasePrescriptionData
    {
        [DataMember]
        public int ProductTreeNodeId { get; set; }

        [DataMember]
        public string HandelsvareBruksveiledning { get; set; }

        [DataMember]
        public bool IsHandelsvareGroupPrescription { get; set; }

        [DataMember]
        public CodedValue HandelsvareProductGroup { get; set; }
    }
}
