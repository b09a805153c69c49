/*
 * Holds the block that Resept exposes through its SeponeringsInfomasjon property: a SeponertAv
 * text, two DateTime values, a Seponeringsgrunn text and a nullable Kladd flag. Each property
 * passes straight to its field.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SeponeringsInfomasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class SeponeringsInfomasjon {
        
        private string seponertAvField;
        
        /// <summary>
        /// Seponeringstidspunkt and Seponeringsdato are both non-nullable DateTime values, and
        /// nothing here keeps them in step. One can be set while the other stays at
        /// DateTime.MinValue, and both are always written.
        /// </summary>
        private System.DateTime seponeringstidspunktField;
        
        private System.DateTime seponeringsdatoField;
        
        private string seponeringsgrunnField;
        
        /// <summary>
        /// This Kladd is separate from Resept.Kladd; the two flags are stored and serialized
        /// independently.
        /// </summary>
        private System.Nullable<bool> kladdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeponertAv {
            get {
                return this.seponertAvField;
            }
            set {
                this.seponertAvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringstidspunkt {
            get {
                return this.seponeringstidspunktField;
            }
            set {
                this.seponeringstidspunktField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringsdato {
            get {
                return this.seponeringsdatoField;
            }
            set {
                this.seponeringsdatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Seponeringsgrunn {
            get {
                return this.seponeringsgrunnField;
            }
            set {
                this.seponeringsgrunnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Kladd {
            get {
                return this.kladdField;
            }
            set {
                this.kladdField = value;
            }
        }
    }
}
