/*
 * Wraps a prescription document as a single byte-array Value. The serializer writes it as base64
 * text and reads it back as raw bytes.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokHandelsvare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class ReseptDokHandelsvare {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get;
            set;
        }
    }
}
