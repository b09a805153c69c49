/*
 * A typeSvar reply that adds a list of CAVE entries. The backing field is named cAVEField, but the
 * XML element takes the property name CAVE. An absent list deserializes to null.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesCaveSvar : typeSvar {
        
        private System.Collections.Generic.IList<CAVE> cAVEField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.cAVEField;
            }
            set {
                this.cAVEField = value;
            }
        }
    }
}
