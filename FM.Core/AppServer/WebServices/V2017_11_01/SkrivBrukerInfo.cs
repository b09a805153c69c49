/*
 * A typeForesporsel request that adds a list of BrukerInfo, so several users can be sent in one
 * call together with the inherited LoginInfo. Each BrukerInfo keeps its own Passord member,
 * separate from LoginInfo.Passord.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivBrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class SkrivBrukerInfo : typeForesporsel {
        
        private System.Collections.Generic.IList<BrukerInfo> brukerInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<BrukerInfo> BrukerInfo {
            get {
                return this.brukerInfoField;
            }
            set {
                this.brukerInfoField = value;
            }
        }
    }
}
