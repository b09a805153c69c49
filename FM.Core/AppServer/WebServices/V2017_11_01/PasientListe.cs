/*
 * Wraps a list of PasientListeItem entries under the property Pasient; AkJournal and Dosett each
 * carry one. The compiler joins the split namespace literal into the same string as the other
 * contracts.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-" +
        "01")]
    public partial class PasientListe {
        
        private System.Collections.Generic.IList<PasientListeItem> pasientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<PasientListeItem> Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
    }
}
