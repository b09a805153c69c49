/*
 * Defines a data contract holding two strings, NUM and DENOM, in the shared KITH namespace.
 * Neither member sets an Order, so the serializer writes them alphabetically: DENOM comes before
 * NUM.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30.KITH {
    using System.Runtime.Serialization;
    
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RTO", Namespace="http://www.kith.no/xmlstds")]
    public class RTO {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NUM { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DENOM { get; set; }
    }
}
