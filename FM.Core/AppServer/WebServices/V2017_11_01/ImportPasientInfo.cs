/*
 * Wraps a list of ImportPasient entries in a contract of its own, so the list sits under one
 * ImportPasientInfo element. An unset list stays null and is written as nil, not as an empty list.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasientInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class ImportPasientInfo {
        
        private System.Collections.Generic.IList<ImportPasient> importPasientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<ImportPasient> ImportPasient {
            get {
                return this.importPasientField;
            }
            set {
                this.importPasientField = value;
            }
        }
    }
}
