/*
 * Describes one structured history entry as a data contract: LibId and ReseptType strings plus the
 * entry's raw bytes in Resept, which the serializer base64-encodes. ImportPasient holds a list of
 * these beside its single byte-array ReseptHistorikk.
 */
namespace FM.Core.AppServer.WebServices.V2019_07_26 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StruktutertReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class StruktutertReseptHistorikk {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Resept { get; set; }
    }
}
