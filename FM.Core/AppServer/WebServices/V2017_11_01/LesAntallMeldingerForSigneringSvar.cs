/*
 * A typeSvar reply that adds two int counts, AntallM1 and AntallM5. On the wire the inherited
 * Feilmelding, InternFeilmelding and Returkode come first, then AntallM1 and AntallM5.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSigneringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesAntallMeldingerForSigneringSvar : typeSvar {
        
        /// <summary>
        /// Plain int, so 0 is both a real count and the value left after a reply that lacked the
        /// element.
        /// </summary>
        private int antallM1Field;
        
        private int antallM5Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM1 {
            get {
                return this.antallM1Field;
            }
            set {
                this.antallM1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM5 {
            get {
                return this.antallM5Field;
            }
            set {
                this.antallM5Field = value;
            }
        }
    }
}
