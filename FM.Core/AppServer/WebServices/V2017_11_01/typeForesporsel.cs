/*
 * Base type for the request contracts here. Its one member, LoginInfo, is inherited by each of
 * them and serialized before their own members.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeForesporsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class typeForesporsel {
        
        private LoginInfo loginInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoginInfo LoginInfo {
            get {
                return this.loginInfoField;
            }
            set {
                this.loginInfoField = value;
            }
        }
    }
}
