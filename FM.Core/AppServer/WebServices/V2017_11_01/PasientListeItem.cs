/*
 * One entry in a PasientListe: a text PasientXxxId and an Organisasjon. The literal namespace
 * pieces join at compile time into the shared contract namespace.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListeItem", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-" +
        "11-01")]
    public partial class PasientListeItem {
        
        /// <summary>
        /// Stored as a plain string. The class does not require it to be non-null or unique within
        /// the list, so duplicates pass through.
        /// </summary>
        private string pasientXxxIdField;
        
        private Organisasjon organisasjonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasientXxxId {
            get {
                return this.pasientXxxIdField;
            }
            set {
                this.pasientXxxIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get {
                return this.organisasjonField;
            }
            set {
                this.organisasjonField = value;
            }
        }
    }
}
