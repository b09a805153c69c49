/*
 * A typeSvar reply carrying four nullable timestamps: SisteVibOppdatering, SisteCaveOppdatering,
 * SisteTakstOppdatering and SisteOppdateringMax. Each is set and read on its own. This class does
 * not compute SisteOppdateringMax from the other three, so any link between them is up to the code
 * that fills the reply.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdateringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class LesSisteVibCaveOppdateringSvar : typeSvar {
        
        /// <summary>
        /// Nullable, so a missing timestamp stays null rather than becoming DateTime.MinValue.
        /// Callers comparing dates must handle null first.
        /// </summary>
        private System.Nullable<System.DateTime> sisteVibOppdateringField;
        
        private System.Nullable<System.DateTime> sisteCaveOppdateringField;
        
        private System.Nullable<System.DateTime> sisteTakstOppdateringField;
        
        /// <summary>
        /// Serialized order is ordinal by name. After the inherited members come
        /// SisteCaveOppdatering, SisteOppdateringMax, SisteTakstOppdatering, then
        /// SisteVibOppdatering.
        /// </summary>
        private System.Nullable<System.DateTime> sisteOppdateringMaxField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteVibOppdatering {
            get {
                return this.sisteVibOppdateringField;
            }
            set {
                this.sisteVibOppdateringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteCaveOppdatering {
            get {
                return this.sisteCaveOppdateringField;
            }
            set {
                this.sisteCaveOppdateringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteTakstOppdatering {
            get {
                return this.sisteTakstOppdateringField;
            }
            set {
                this.sisteTakstOppdateringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteOppdateringMax {
            get {
                return this.sisteOppdateringMaxField;
            }
            set {
                this.sisteOppdateringMaxField = value;
            }
        }
    }
}
