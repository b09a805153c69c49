/*
 * A typeSvar reply that returns a list of Resept objects and one SisteM25 value, alongside the
 * inherited return code and messages.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBrukSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesVarerIBrukSvar : typeSvar {
        
        private System.Collections.Generic.IList<Resept> reseptField;
        
        /// <summary>
        /// SisteM25 is a single object holding an Id and a nullable Timestamp. It is null when the
        /// reply did not include it.
        /// </summary>
        private SisteM25 sisteM25Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get {
                return this.reseptField;
            }
            set {
                this.reseptField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SisteM25 SisteM25 {
            get {
                return this.sisteM25Field;
            }
            set {
                this.sisteM25Field = value;
            }
        }
    }
}
