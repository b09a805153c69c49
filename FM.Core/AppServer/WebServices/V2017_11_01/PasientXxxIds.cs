/*
 * Wrapper contract holding a list of PasientXxxId strings. StartInboxFerdig carries it.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientXxxIds", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class PasientXxxIds {
        
        /// <summary>
        /// Same element name and item type as LesPasientStatus.PasientXxxId. Here, though, the list
        /// sits in its own wrapper, and the wrapper itself may be null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> PasientXxxId {
            get;
            set;
        }
    }
}
