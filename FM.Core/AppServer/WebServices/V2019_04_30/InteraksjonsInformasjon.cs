/*
 * Pairs a KITH.CS interaction level with a free-text Kommentar; Resept carries one of these.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InteraksjonsInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class InteraksjonsInformasjon {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS InteraksjonsNiva {
            get;
            set;
        }
        
        /// <summary>
        /// Kommentar is unconstrained text and is null when the element is absent or written as
        /// nil.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get;
            set;
        }
    }
}
