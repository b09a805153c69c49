/*
 * Request contract derived from typeForesporsel that carries one Pasient and a list of Resept.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivKorrespondanseInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class SkrivKorrespondanseInfo : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
        
        /// <summary>
        /// Named in the singular but holds a list. After deserialization it may be null or empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get;
            set;
        }
    }
}
