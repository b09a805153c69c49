/*
 * Holds one structured history entry as a LibId, a ReseptType string and the prescription as an
 * opaque byte array. ImportPasient keeps a list of these.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StruktutertReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StruktutertReseptHistorikk {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptType {
            get;
            set;
        }
        
        /// <summary>
        /// This Resept is raw bytes, not the Resept class, and the serializer carries it as base64
        /// text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Resept {
            get;
            set;
        }
    }
}
