/*
 * A typeForesporsel request that adds a Pasient and an optional VibDato to the inherited
 * LoginInfo.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBruk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesVarerIBruk : typeForesporsel {
        
        /// <summary>
        /// Nullable, unlike LesTakst.Dato, so leaving it null sends a nil element instead of
        /// DateTime.MinValue. No Order is set, so Pasient is written before VibDato despite the
        /// declaration order.
        /// </summary>
        private System.Nullable<System.DateTime> vibDatoField;
        
        private Pasient pasientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> VibDato {
            get {
                return this.vibDatoField;
            }
            set {
                this.vibDatoField = value;
            }
        }
        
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
