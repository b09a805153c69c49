/*
 * Base contract for StartCaveFerdig, StartInboxFerdig and StartPasientFerdig, holding Brukernavn
 * and SessionId strings.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeCallback", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class typeCallback {
        
        /// <summary>
        /// As base-type members, these are written before any member a derived type adds, such as
        /// StartInboxFerdig.PasientXxxIds.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Brukernavn {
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
