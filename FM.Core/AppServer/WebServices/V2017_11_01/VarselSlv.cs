/*
 * One entry in Resept.VarselSlv: a coded Type plus two plain strings, Overskrift and Varseltekst.
 * Each property stores exactly what is assigned.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VarselSlv", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class VarselSlv {
        
        /// <summary>
        /// Type here is a KITH CV, whereas Administrering.Type is a string. The two share a
        /// property name but not a type, so code handling both must not treat them alike.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_11_01.KITH.CV typeField;
        
        private string overskriftField;
        
        private string varseltekstField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_11_01.KITH.CV Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Overskrift {
            get {
                return this.overskriftField;
            }
            set {
                this.overskriftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Varseltekst {
            get {
                return this.varseltekstField;
            }
            set {
                this.varseltekstField = value;
            }
        }
    }
}
