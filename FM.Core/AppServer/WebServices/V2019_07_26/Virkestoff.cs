/*
 * Defines the product references CAVE uses. Virkestoff is an id and name pair. LegemiddelMerkevare
 * adds its own ATCKode and a list of Virkestoff. ATC wraps a single coded value.
 */
namespace FM.Core.AppServer.WebServices.V2019_07_26 {
    using System.Runtime.Serialization;
    using FM.Core.AppServer.WebServices.V2019_07_26.KITH;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Virkestoff", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Virkestoff {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffNavn { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LegemiddelMerkevare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LegemiddelMerkevare {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelNavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV ATCKode { get; set; }
        
        /// <summary>
        /// As a list, this lets one LegemiddelMerkevare name several Virkestoff entries. It is null
        /// when the element is absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Virkestoff> Virkestoff { get; set; }
    }
    
    /// <summary>
    /// ATC and LegemiddelMerkevare each carry an ATCKode of the same KITH CV type. A CAVE can
    /// therefore state the code directly through ATC or through a product.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ATC", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class ATC {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV ATCKode { get; set; }
    }
}
