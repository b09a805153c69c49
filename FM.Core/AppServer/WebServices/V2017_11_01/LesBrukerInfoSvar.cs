/*
 * A typeSvar reply that adds one BrukerInfo. After deserialization that member is null when the
 * reply carried no BrukerInfo element, so check it along with the inherited Returkode.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesBrukerInfoSvar : typeSvar {
        
        private BrukerInfo brukerInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BrukerInfo BrukerInfo {
            get {
                return this.brukerInfoField;
            }
            set {
                this.brukerInfoField = value;
            }
        }
    }
}
