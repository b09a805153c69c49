/*
 * Carries the values that each request derived from typeForesporsel sends in its LoginInfo member:
 * a user name, a Passord, a HerId and an optional extra KITH Ident. The class stores them as given
 * and does not check that any of them is present.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LoginInfo {
        
        private string brukerNavnField;
        
        private string passordField;
        
        /// <summary>
        /// HerId is kept as a string, so any formatting passes through unchanged.
        /// </summary>
        private string herIdField;
        
        /// <summary>
        /// AdditionalId is a single KITH Ident, unlike BrukerInfo.Id, which is a list. Null is
        /// serialized as nil.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_11_01.KITH.Ident additionalIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.brukerNavnField;
            }
            set {
                this.brukerNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord {
            get {
                return this.passordField;
            }
            set {
                this.passordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HerId {
            get {
                return this.herIdField;
            }
            set {
                this.herIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_11_01.KITH.Ident AdditionalId {
            get {
                return this.additionalIdField;
            }
            set {
                this.additionalIdField = value;
            }
        }
    }
}
