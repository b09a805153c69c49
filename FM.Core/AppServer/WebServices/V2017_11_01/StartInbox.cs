/*
 * Request contract derived from typeForesporsel. It carries a VarslingId, an Organisasjon, a
 * Callback flag and a SessionId. Unlike StartCave and StartPasient, it names no Pasient.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInbox", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class StartInbox : typeForesporsel {
        
        /// <summary>
        /// Plain string, so null and empty are both possible after deserialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VarslingId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get;
            set;
        }
        
        /// <summary>
        /// Plain bool, so an omitted Callback arrives as false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
    }
}
