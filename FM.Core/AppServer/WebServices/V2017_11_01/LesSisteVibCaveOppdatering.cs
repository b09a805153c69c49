/*
 * A typeForesporsel request whose only added member is a Pasient. It has the same shape as LesCave
 * but its own contract name, so the two carry different element names on the wire.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdatering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesSisteVibCaveOppdatering : typeForesporsel {
        
        private Pasient pasientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
    }
}
