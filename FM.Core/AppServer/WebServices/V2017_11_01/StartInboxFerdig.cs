/*
 * Contract derived from typeCallback that adds a PasientXxxIds wrapper. The inherited Brukernavn
 * and SessionId are written before it.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInboxFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class StartInboxFerdig : typeCallback {
        
        /// <summary>
        /// The wrapper can be null, or it can hold a null or empty list, so readers must handle all
        /// three.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientXxxIds PasientXxxIds {
            get;
            set;
        }
    }
}
