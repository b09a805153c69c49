/*
 * Data contract for an organisation in the msghead 2006-05-24 namespace, declared under the
 * V2018_07_30 MsgHead namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_07_30.MsgHead
{
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "Organisation", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Organisation
    {
        [DataMember]
        public string OrganisationName { get; set; }
        [DataMember]
        public CV TypeOrganisation { get; set; }
        /// <summary>
        /// Ident, like TeleCom below, is a list, so one organisation can carry several entries of
        /// each.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.IList<Ident> Ident { get; set; }
        [DataMember]
        public Address Address { get; set; }
        [DataMember]
        public System.Collections.Generic.IList<TeleCom> TeleCom { get; set; }
        /// <summary>
        /// Has the same type as its container, so organisations can nest to any depth.
        /// </summary>
        [DataMember]
        public Organisation Organisation1 { get; set; }
        [DataMember]
        public HealthcareProfessional HealthcareProfessional { get; set; }
    }
}
