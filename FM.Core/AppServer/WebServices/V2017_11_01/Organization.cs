/*
 * Wraps one MsgHead Organisation so it sits under its own contract element. The backing field is
 * spelled organisasjonField, but the wire name comes from the property, Organisation.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organization", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class Organization {
        
        private FM.Core.AppServer.WebServices.V2017_11_01.MsgHead.Organisation organisasjonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_11_01.MsgHead.Organisation Organisation {
            get {
                return this.organisasjonField;
            }
            set {
                this.organisasjonField = value;
            }
        }
    }
}
