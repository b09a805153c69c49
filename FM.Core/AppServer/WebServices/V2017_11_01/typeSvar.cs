/*
 * Base type for each reply contract here. It holds a nullable Returkode and two message strings,
 * and implements IEpjApiWebServiceSvar, so code can take any reply through that interface. These
 * base members are written before a derived reply's own members.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class typeSvar : IEpjApiWebServiceSvar {
        
        /// <summary>
        /// Nullable, so a reply without a code reads as null rather than 0. Callers should not
        /// treat null as any particular result.
        /// </summary>
        private System.Nullable<int> returkodeField;
        
        private string feilmeldingField;
        
        private string internFeilmeldingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Returkode {
            get {
                return this.returkodeField;
            }
            set {
                this.returkodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Feilmelding {
            get {
                return this.feilmeldingField;
            }
            set {
                this.feilmeldingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternFeilmelding {
            get {
                return this.internFeilmeldingField;
            }
            set {
                this.internFeilmeldingField = value;
            }
        }
    }
}
