using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FM.Common.DataModel.M25.V2013_10_08;
using StructureMap;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Only members marked DataMember cross the wire; MergedM25 and Addresses are not serialized,
    /// so a deserialized copy always has them null.
    /// </summary>
    [DataContract]
    public class M25MergeSources
    {
        /// <summary>
        /// The m25. If this is null, everything else is null too.
        /// </summary>
        public LegemidlerIBruk MergedM25 { get; set; }

        [DataMember]
        public bool IncludesM251 { get; set; }

        [DataMember]
        public bool IncludesM252 { get; set; }

        [DataMember]
        public bool IncludesM253 { get; set; }

        [DataMember]
        public DateTime? M251Date { get; set; }

        [DataMember]
        public DateTime? M252Date { get; set; }

        [DataMember]
        public DateTime? M253Date { get; set; }

        /// <summary>
        /// The full name of the doctor (to whom the message was sent) from which the M25 was merged in case of a M251.
        /// If the m251 was marked as mottatt (i.e. from the patient) this field will be "". Otherwise it will be null.
        /// </summary>
        [DataMember]
        public string M251Doctor { get; set; }

        /// <summary>
        /// The pharmacy name and address that was the sender of the M25 that was merged in case of a M252.
        /// </summary>
        [DataMember]
        public string M252Pharmacy { get; set; }

        /// <summary>
        /// The pharmacy name and address that was the sender of the M25 that was merged in case of a M253.
        /// </summary>
        [DataMember]
        public string M253Pharmacy { get; set; }

        [DataMember]
        public bool ContainedDuplicatedLibIds { get; set; }

        /// <summary>
        /// This can be m251 or m253
        /// </summary>
        [DataMember]
        public M25MessageType DuplicatedIdsSource { get; set; }

        /// <summary>
        /// All lib_id values that was included in M253 message(s). Null if included M253 is false.
        /// Duplicates are removed from this list.
        /// </summary>
        [DataMember]
        public List<Guid> M253LibIds { get; set; }

        public List<MsgHead.V2006_05_24.Address> Addresses { get; set; }

        /// <summary>
        /// True only when M253 is the sole merged source; M251 or M252 being included makes it
        /// false.
        /// </summary>
        public bool SingleM253
        {
            get
            {
                return IncludesM253 && !IncludesM251 && !IncludesM252;
            }
        }
    }
}
