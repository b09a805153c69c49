/*
 * Holds an InteraksjonsNiva coded as a KITH CS value and a free-text Kommentar. Resept keeps one
 * instance in its InteraksjonsInformasjon property.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InteraksjonsInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class InteraksjonsInformasjon {
        
        /// <summary>
        /// The class sets no default, so an unset level is serialized as a nil element.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS interaksjonsNivaField;
        
        private string kommentarField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS InteraksjonsNiva {
            get {
                return this.interaksjonsNivaField;
            }
            set {
                this.interaksjonsNivaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
    }
}
