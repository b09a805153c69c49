using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Helper class for returning two lists of lesVarerIbruk
    /// </summary>
    [DataContract]
    public class LesVarerIBrukLists
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to or iterate them at once.
        /// </summary>
        public LesVarerIBrukLists()
        {
            EpjApiResepts = new List<XElement>();
            EpjApiReseptsDraftBasis = new List<XElement>();
        }

        /// <summary>
        /// List of EpjApiReseptss
        /// </summary>
        [DataMember]
        public List<XElement> EpjApiResepts { get; set; }

        /// <summary>
        /// One per medication, representing the draft-base sent
        /// </summary>
        [DataMember]
        public List<XElement> EpjApiReseptsDraftBasis { get; set; }
    }
}
