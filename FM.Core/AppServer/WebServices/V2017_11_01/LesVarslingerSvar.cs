/*
 * A typeSvar reply that adds a list of Varsling entries, each naming a Pasient, a message and a
 * sender. An empty list is written as an empty element and a null list as nil, so readers must
 * handle both.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarslingerSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesVarslingerSvar : typeSvar {
        
        private System.Collections.Generic.IList<Varsling> varslingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Varsling> Varsling {
            get {
                return this.varslingField;
            }
            set {
                this.varslingField = value;
            }
        }
    }
}
