/*
 * Names a set of patients through a PasientListe, plus a nullable flag, as a data contract. The
 * namespace literal is split over two lines, but the compiler joins it into the same string the
 * other contracts use.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournal", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-" +
        "01")]
    public partial class AkJournal {
        
        private PasientListe pasienterField;
        
        /// <summary>
        /// Nullable, so three states reach the wire: true, false, or nil when left unset.
        /// </summary>
        private System.Nullable<bool> medHistoriskeDoseringerField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get {
                return this.pasienterField;
            }
            set {
                this.pasienterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedHistoriskeDoseringer {
            get {
                return this.medHistoriskeDoseringerField;
            }
            set {
                this.medHistoriskeDoseringerField = value;
            }
        }
    }
}
