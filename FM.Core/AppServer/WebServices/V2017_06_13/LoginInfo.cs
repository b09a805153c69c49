/*
 * Holds the credentials sent with each request: BrukerNavn, Passord, HerId and an optional
 * KITH.Ident in AdditionalId. typeForesporsel carries one LoginInfo, so every class deriving from
 * it sends these four members inside its body.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LoginInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LoginInfo {
        
        private string brukerNavnField;
        
        private string passordField;
        
        private string herIdField;
        
        /// <summary>
        /// Null when not supplied. Because EmitDefaultValue is left at its default of true, a null
        /// value is written as a nil element rather than being omitted.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.Ident additionalIdField;

        /// <summary>
        /// Wire order is ordinal by name: AdditionalId, BrukerNavn, HerId, Passord.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.brukerNavnField;
            }
            set {
                this.brukerNavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord {
            get {
                return this.passordField;
            }
            set {
                this.passordField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HerId {
            get {
                return this.herIdField;
            }
            set {
                this.herIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.Ident AdditionalId {
            get {
                return this.additionalIdField;
            }
            set {
                this.additionalIdField = value;
            }
        }
    }

}
