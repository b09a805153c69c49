/*
 * Holds one entry of a LesTakstSvar list: a TakstNavn, a TakstId and a Tidspunkt. TakstId is text,
 * so values are kept exactly as sent, and nothing here prevents two entries from sharing an id.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Takst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class Takst {
        
        private string takstNavnField;
        
        private string takstIdField;
        
        /// <summary>
        /// Not nullable, unlike SisteTakstOppdatering in LesSisteVibCaveOppdateringSvar. A missing
        /// element leaves DateTime.MinValue here.
        /// </summary>
        private System.DateTime tidspunktField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TakstNavn {
            get {
                return this.takstNavnField;
            }
            set {
                this.takstNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TakstId {
            get {
                return this.takstIdField;
            }
            set {
                this.takstIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidspunkt {
            get {
                return this.tidspunktField;
            }
            set {
                this.tidspunktField = value;
            }
        }
    }
}
