/*
 * A typeSvar reply that adds a list of Takst entries, each with a name, an id and a time. The
 * setter keeps the assigned list reference, so later edits to that list show up in the reply.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesTakstSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesTakstSvar : typeSvar {
        
        private System.Collections.Generic.IList<Takst> takstField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Takst> Takst {
            get {
                return this.takstField;
            }
            set {
                this.takstField = value;
            }
        }
    }
}
