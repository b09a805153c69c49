/*
 * Pairs a string Id with a DateTime InnleggelsesTidspunkt as a data contract. Both properties pass
 * their fields through unchanged.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Innleggelse", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class Innleggelse {
        
        private string idField;
        
        /// <summary>
        /// Not nullable. An instance built without setting it carries DateTime.MinValue, and a
        /// message lacking the element deserializes to the same value.
        /// </summary>
        private System.DateTime innleggelsesTidspunktField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime InnleggelsesTidspunkt {
            get {
                return this.innleggelsesTidspunktField;
            }
            set {
                this.innleggelsesTidspunktField = value;
            }
        }
    }
}
