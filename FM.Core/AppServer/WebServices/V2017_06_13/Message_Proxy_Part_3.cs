/*
 * Defines the substance contracts and the two base classes that the request and response classes
 * build on. Virkestoff is an id and a name; LegemiddelMerkevare adds a coded ATCKode and a list of
 * Virkestoff. typeForesporsel gives each request subclass its LoginInfo. typeSvar, which
 * implements IEpjApiWebServiceSvar, gives each response subclass a nullable Returkode and two
 * error strings. LesCave asks about one Pasient, and LesSisteVibCaveOppdateringSvar answers with
 * four nullable timestamps.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Virkestoff", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Virkestoff {
        
        private string virkestoffIdField;
        
        private string virkestoffNavnField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffId {
            get {
                return this.virkestoffIdField;
            }
            set {
                this.virkestoffIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffNavn {
            get {
                return this.virkestoffNavnField;
            }
            set {
                this.virkestoffNavnField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LegemiddelMerkevare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LegemiddelMerkevare {
        
        private string legemiddelIdField;
        
        private string legemiddelNavnField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV aTCKodeField;
        
        /// <summary>
        /// Virkestoff appears here as a list and on CAVE as a single reference, so any change to
        /// the Virkestoff contract alters both shapes.
        /// </summary>
        private System.Collections.Generic.IList<Virkestoff> virkestoffField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelId {
            get {
                return this.legemiddelIdField;
            }
            set {
                this.legemiddelIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelNavn {
            get {
                return this.legemiddelNavnField;
            }
            set {
                this.legemiddelNavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV ATCKode {
            get {
                return this.aTCKodeField;
            }
            set {
                this.aTCKodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Virkestoff> Virkestoff {
            get {
                return this.virkestoffField;
            }
            set {
                this.virkestoffField = value;
            }
        }
    }

    /// <summary>
    /// Base of LesAntallMeldingerForSignering, LesSisteVibCaveOppdatering, LesVarslinger, LesTakst
    /// and LesCave. The serializer writes LoginInfo before any member a subclass adds, so moving a
    /// member between base and subclass changes element order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="typeForesporsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class typeForesporsel {
        
        /// <summary>
        /// The setter stores the reference. One LoginInfo assigned to several requests is therefore
        /// shared, and editing it later shows in every request that holds it.
        /// </summary>
        private LoginInfo loginInfoField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LoginInfo LoginInfo {
            get {
                return this.loginInfoField;
            }
            set {
                this.loginInfoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesCave : typeForesporsel {
        
        private Pasient pasientField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
    }
    
    /// <summary>
    /// Base of LesAntallMeldingerForSigneringSvar, LesCaveSvar, LesVarslingerSvar and
    /// LesSisteVibCaveOppdateringSvar. Because it implements IEpjApiWebServiceSvar, code can handle
    /// any of these responses through that one interface.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="typeSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class typeSvar : IEpjApiWebServiceSvar {
        
        /// <summary>
        /// Nullable, so a response that carries no return code reads as null rather than 0.
        /// </summary>
        private int? returkodeField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int? Returkode {
            get {
                return this.returkodeField;
            }
            set {
                this.returkodeField = value;
            }
        }
        
        /// <summary>
        /// Here the fields sit next to their properties, but declaration position has no effect on
        /// the wire, where Feilmelding, InternFeilmelding and Returkode go out in that name order.
        /// </summary>
        private string feilmeldingField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Feilmelding {
            get {
                return this.feilmeldingField;
            }
            set {
                this.feilmeldingField = value;
            }
        }
        
        private string internFeilmeldingField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InternFeilmelding {
            get {
                return this.internFeilmeldingField;
            }
            set {
                this.internFeilmeldingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdateringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesSisteVibCaveOppdateringSvar : typeSvar {
        
        /// <summary>
        /// The four timestamps are independent nullable values. The class does not compute
        /// SisteOppdateringMax from the other three; it only carries whatever the sender set.
        /// </summary>
        private System.Nullable<System.DateTime> sisteVibOppdateringField;
        
        private System.Nullable<System.DateTime> sisteCaveOppdateringField;
        
        private System.Nullable<System.DateTime> sisteTakstOppdateringField;
        
        /// <summary>
        /// Wire order is the three typeSvar members first, then SisteCaveOppdatering,
        /// SisteOppdateringMax, SisteTakstOppdatering, SisteVibOppdatering. This differs from
        /// declaration order.
        /// </summary>
        private System.Nullable<System.DateTime> sisteOppdateringMaxField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteVibOppdatering {
            get {
                return this.sisteVibOppdateringField;
            }
            set {
                this.sisteVibOppdateringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteCaveOppdatering {
            get {
                return this.sisteCaveOppdateringField;
            }
            set {
                this.sisteCaveOppdateringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteTakstOppdatering {
            get {
                return this.sisteTakstOppdateringField;
            }
            set {
                this.sisteTakstOppdateringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
