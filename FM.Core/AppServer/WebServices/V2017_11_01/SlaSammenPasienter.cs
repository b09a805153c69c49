/*
 * Request contract derived from typeForesporsel. It holds two MergePasient wrappers, each with one
 * Pasient, and an AnsvarligLegeHprId string.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlaSammenPasienter", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class SlaSammenPasienter : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MergePasient Primaer {
            get;
            set;
        }
        
        /// <summary>
        /// Primaer and Sekundaer share the MergePasient type, so only the member name tells them
        /// apart. The serializer would not catch the two being swapped.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MergePasient Sekundaer {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLegeHprId {
            get;
            set;
        }
    }
}
