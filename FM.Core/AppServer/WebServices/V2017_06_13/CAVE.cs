/*
 * Defines the CAVE data contract: one record with an id, a GrunnlagForCAVE text, a registration
 * timestamp, a signature, two nullable flags, coded Reaksjon and Kilde values, and the substance
 * it concerns through LegemiddelMerkevare, Virkestoff or ATC. Every property only reads or writes
 * its own backing field, with no checks between members, so any mix of set and null members can be
 * built, sent or received. LesCaveSvar and ImportPasient carry lists of these records.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13 {
    /// <summary>
    /// The contract Name fixes the XML element name to CAVE, so renaming the class leaves the wire
    /// format as it is. The properties carry no Name, so renaming a property renames its element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CAVE", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class CAVE {
        
        private string caveIdField;
        
        /// <summary>
        /// Nullable, so a missing or nil element stays distinct from an explicit false. Innaktiv
        /// below works the same way.
        /// </summary>
        private System.Nullable<bool> hjelpestoffReaksjonField;
        
        private string grunnlagForCAVEField;
        
        /// <summary>
        /// Non-nullable. If the element is absent on read, the field keeps DateTime.MinValue. A
        /// record built without setting it is written with that minimum value rather than leaving
        /// the element out.
        /// </summary>
        private System.DateTime registeringsDatoField;
        
        private string signaturField;
        
        private System.Nullable<bool> innaktivField;
        
        /// <summary>
        /// LegemiddelMerkevare, Virkestoff and ATC are independent fields. Nothing here requires
        /// exactly one of them to be set, so readers must check each one for null.
        /// </summary>
        private LegemiddelMerkevare legemiddelMerkevareField;
        
        private Virkestoff virkestoffField;
        
        private ATC aTCField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV reaksjonField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV kildeField;

        /// <summary>
        /// No DataMember in these contracts sets Order. DataContractSerializer therefore writes
        /// members in ordinal name order, not declaration order: here ATC comes first and
        /// Virkestoff last. On read, elements that arrive out of that order are skipped, so
        /// renaming a property moves its element as well as renaming it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId {
            get {
                return this.caveIdField;
            }
            set {
                this.caveIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HjelpestoffReaksjon {
            get {
                return this.hjelpestoffReaksjonField;
            }
            set {
                this.hjelpestoffReaksjonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GrunnlagForCAVE {
            get {
                return this.grunnlagForCAVEField;
            }
            set {
                this.grunnlagForCAVEField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisteringsDato {
            get {
                return this.registeringsDatoField;
            }
            set {
                this.registeringsDatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Signatur {
            get {
                return this.signaturField;
            }
            set {
                this.signaturField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Innaktiv {
            get {
                return this.innaktivField;
            }
            set {
                this.innaktivField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return this.legemiddelMerkevareField;
            }
            set {
                this.legemiddelMerkevareField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Virkestoff Virkestoff {
            get {
                return this.virkestoffField;
            }
            set {
                this.virkestoffField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ATC ATC {
            get {
                return this.aTCField;
            }
            set {
                this.aTCField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV Reaksjon {
            get {
                return this.reaksjonField;
            }
            set {
                this.reaksjonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV Kilde {
            get {
                return this.kildeField;
            }
            set {
                this.kildeField = value;
            }
        }
    }
}
