/*
 * Identifies the prescriber on a Resept by user name, full name and HPR id. All three are plain
 * strings with no checks, so any of them may be null or empty.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Forskriver", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Forskriver {
        
        /// <summary>
        /// The serializer sorts members by name, and here that matches the declared order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullNavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId {
            get;
            set;
        }
    }
}
