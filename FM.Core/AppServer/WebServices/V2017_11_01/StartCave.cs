/*
 * Request contract derived from typeForesporsel. It carries a Pasient, a CAVEId, an Organisasjon
 * and an Innleggelse. It also declares the Callback flag and SessionId string that StartInbox and
 * StartPasient declare too. StartCaveFerdig, a typeCallback, has its own SessionId member, and no
 * code shown links the two.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class StartCave : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Innleggelse Innleggelse {
            get;
            set;
        }
        
        /// <summary>
        /// Plain bool, so an absent element reads as false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback {
            get;
            set;
        }
        
        /// <summary>
        /// Declared here as a separate member, not shared through any type with
        /// typeCallback.SessionId. Any matching of the two values happens outside these contracts.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
    }
}
