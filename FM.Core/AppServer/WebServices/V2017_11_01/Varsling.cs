/*
 * One entry in LesVarslingerSvar.Varsling: a VarslingId, a Pasient, a Melding text and an Avsender
 * text. Values are stored as given, with no check on the id or the texts.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Varsling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class Varsling {
        
        private string varslingIdField;
        
        /// <summary>
        /// Pasient is a full object reference of the same type that requests such as LesCave and
        /// LesTakst send. It is null when the entry names none.
        /// </summary>
        private Pasient pasientField;
        
        private string meldingField;
        
        private string avsenderField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VarslingId {
            get {
                return this.varslingIdField;
            }
            set {
                this.varslingIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Avsender {
            get {
                return this.avsenderField;
            }
            set {
                this.avsenderField = value;
            }
        }
    }
}
