/*
 * Serializable group of eight independent change flags. The flags travel as data members, while
 * Changed is not serialized and is recomputed from them wherever it is read.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class KjChanges
    {
        [DataMember]
        public bool Resept { get; set; }

        [DataMember]
        public bool Recall { get; set; }

        [DataMember]
        public bool Delivery { get; set; }

        [DataMember]
        public bool SlvApplication { get; set; }

        [DataMember]
        public bool SlvReply { get; set; }

        [DataMember]
        public bool M251 { get; set; }

        [DataMember]
        public bool M252 { get; set; }

        [DataMember]
        public bool M253 { get; set; }

        /// <summary>
        /// True if at least one flag is set; for example, only M252 true gives true, and all eight
        /// false gives false.
        /// </summary>
        public bool Changed => Resept || Recall || Delivery || SlvApplication || SlvReply || M251 || M252 || M253;
    }
}
