/*
 * Wraps one KITH.CV code under the ATC contract name. The DebuggerStepThrough attribute makes the
 * debugger step over its accessors, and a missing element leaves ATCKode null.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ATC", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class ATC {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ATCKode {
            get;
            set;
        }
    }
}
