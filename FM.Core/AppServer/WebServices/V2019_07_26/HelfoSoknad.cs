/*
 * Describes a HelfoSoknad record as a data contract. The product it covers is given by a
 * Legemiddel holding raw bytes, by a Naringsmiddel holding a coded product group, or by both. Both
 * are optional members, and nothing here stops both or neither from being set. The grant and
 * expiry dates are nullable, so either can be left unset and is then written as nil.
 */
namespace FM.Core.AppServer.WebServices.V2019_07_26 {
    using System.Runtime.Serialization;
    using System;
    using FM.Core.AppServer.WebServices.V2019_07_26.KITH;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Legemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Legemiddel {
        /// <summary>
        /// The serializer base64-encodes byte arrays, so these properties hold decoded bytes. For
        /// example, the three bytes 01 02 03 travel as AQID and come back as the same three bytes,
        /// not as base64 text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelMerkevareB64 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelblandingB64 { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Naringsmiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Naringsmiddel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV ProduktGruppe { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HelfoSoknad", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class HelfoSoknad {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerHprId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerNavn { get; set; }
        
        /// <summary>
        /// RefHjemmel and RefKode are separate coded values. In the alphabetical wire order they
        /// fall after Naringsmiddel and before SokerHprId, giving DatoInnvilget, GyldigTil,
        /// Legemiddel, Naringsmiddel, RefHjemmel, RefKode, SokerHprId, SokerNavn.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV RefHjemmel { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV RefKode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Legemiddel Legemiddel { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Naringsmiddel Naringsmiddel { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInnvilget { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GyldigTil { get; set; }
    }
}
