/*
 * A typeForesporsel request that adds a Pasient and a date, sent along with the inherited
 * LoginInfo.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesTakst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesTakst : typeForesporsel {
        
        private Pasient pasientField;
        
        /// <summary>
        /// Dato is a plain DateTime, so an unset request sends DateTime.MinValue rather than
        /// omitting the date.
        /// </summary>
        private System.DateTime datoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato {
            get {
                return this.datoField;
            }
            set {
                this.datoField = value;
            }
        }
    }
}
