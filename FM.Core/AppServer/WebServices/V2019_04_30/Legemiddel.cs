/*
 * Carries a drug as one of two opaque byte arrays, one for a branded drug and one for a mixture;
 * HelfoSoknad refers to it.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Legemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Legemiddel {
        
        /// <summary>
        /// The data contract serializer writes a byte array as base64 text, so these properties
        /// hold the decoded bytes, not base64 characters.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelMerkevareB64 {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelblandingB64 {
            get;
            set;
        }
    }
}
