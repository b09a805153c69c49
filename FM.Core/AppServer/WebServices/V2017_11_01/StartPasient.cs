/*
 * Request contract derived from typeForesporsel. It carries a Pasient, an AnsvarligLege string, an
 * Organisasjon, an Innleggelse and a Samstillingstekst. It also has the Callback and SessionId
 * pair shared in shape with StartCave and StartInbox.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class StartPasient : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
        
        /// <summary>
        /// Plain string here, whereas SlaSammenPasienter uses a member called AnsvarligLegeHprId.
        /// The two are independent members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege {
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
        /// Optional free-text string. Null when the element is omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Samstillingstekst {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
    }
}
