/*
 * Serializable status record holding a coded status, its date, a rejection reason and a handler
 * name.
 */
namespace FM.Common.DataModel
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SlvApplicationStatus
    {
        [DataMember]
        public CodedString Status { get; set; }

        [DataMember]
        public DateTime StatusDate { get; set; }

        [DataMember]
        public string ReasonForRejection { get; set; }

        [DataMember]
        public string SlvHandler { get; set; }
    }
}
