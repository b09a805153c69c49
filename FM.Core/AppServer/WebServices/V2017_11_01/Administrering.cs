/*
 * Holds a text Type and a DateTime Dato as a data contract. Resept carries a list of these in its
 * Administrering member. No Order is set, so Dato is written before Type.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Administrering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class Administrering {
        
        private string typeField;
        
        /// <summary>
        /// Dato is not nullable. A message without it deserializes to DateTime.MinValue, not null.
        /// </summary>
        private System.DateTime datoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
