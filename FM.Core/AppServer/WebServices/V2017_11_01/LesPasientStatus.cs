/*
 * Request contract derived from typeForesporsel that names patients by a list of PasientXxxId
 * strings. Its reply type, LesPasientStatusSvar, returns PasientStatus items, and each item
 * carries a single PasientXxxId.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesPasientStatus", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class LesPasientStatus : typeForesporsel {
        
        /// <summary>
        /// An absent element leaves this null rather than empty, so readers must handle both cases.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> PasientXxxId {
            get;
            set;
        }
    }
}
