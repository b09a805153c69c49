/*
 * Describes a responsible doctor by HPR id, first and last name, a KITH.CV Spesialitet and a
 * KITH.CS Rolle. Pasient carries a list of these records, while Resept has only a string member
 * with the same name.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnsvarligLege", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class AnsvarligLege {
        
        /// <summary>
        /// Every member is a reference type and optional on the wire, so an absent element leaves
        /// its property null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Spesialitet {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Rolle {
            get;
            set;
        }
    }
}
