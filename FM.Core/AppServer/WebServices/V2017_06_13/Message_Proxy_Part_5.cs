/*
 * Defines the contracts for stored prescription history and applications attached to an imported
 * patient. StruktutertReseptHistorikk pairs a LibId and a ReseptType string with a Resept byte
 * array. HelfoSoknad records the applicant, two coded references, grant and valid-until dates, and
 * the product through a Legemiddel holding two byte arrays and a Naringsmiddel holding one coded
 * ProduktGruppe, either of which may be null. ImportPasient carries lists of
 * StruktutertReseptHistorikk and HelfoSoknad.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StruktutertReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StruktutertReseptHistorikk {
        
        private string libIdField;
        
        private string reseptTypeField;
        
        /// <summary>
        /// Raw bytes. DataContractSerializer base64-encodes the array on write and decodes it on
        /// read, so the property holds decoded content. A null array is written as nil.
        /// </summary>
        private byte[] reseptField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId {
            get {
                return this.libIdField;
            }
            set {
                this.libIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptType {
            get {
                return this.reseptTypeField;
            }
            set {
                this.reseptTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Resept {
            get {
                return this.reseptField;
            }
            set {
                this.reseptField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Legemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Legemiddel {
        
        /// <summary>
        /// Despite the B64 suffix, the property type is byte[] and the serializer does the base64
        /// step itself. Bytes that are already base64 text would be encoded a second time on the
        /// wire.
        /// </summary>
        private byte[] legemiddelMerkevareB64Field;
        
        private byte[] legemiddelblandingB64Field;

        /// <summary>
        /// In ordinal order LegemiddelMerkevareB64 precedes LegemiddelblandingB64, because
        /// uppercase M sorts before lowercase b. This happens to match declaration order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelMerkevareB64 {
            get {
                return this.legemiddelMerkevareB64Field;
            }
            set {
                this.legemiddelMerkevareB64Field = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelblandingB64 {
            get {
                return this.legemiddelblandingB64Field;
            }
            set {
                this.legemiddelblandingB64Field = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Naringsmiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Naringsmiddel {
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV produktGruppeField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV ProduktGruppe {
            get {
                return this.produktGruppeField;
            }
            set {
                this.produktGruppeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="HelfoSoknad", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class HelfoSoknad {
        
        /// <summary>
        /// The applicant is kept as the SokerHprId and SokerNavn strings rather than as a
        /// Forskriver or AnsvarligLege object, so nothing keeps them in step with those contracts.
        /// </summary>
        private string sokerHprIdField;
        
        private string sokerNavnField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV refHjemmelField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV refKodeField;
        
        /// <summary>
        /// Legemiddel and Naringsmiddel are independent fields. Nothing here requires one of them
        /// to be set, or forbids setting both.
        /// </summary>
        private Legemiddel legemiddelField;
        
        private Naringsmiddel naringsmiddelField;
        
        /// <summary>
        /// Both dates are nullable, and no check ties GyldigTil to DatoInnvilget. A GyldigTil
        /// earlier than DatoInnvilget is accepted as it is.
        /// </summary>
        private System.Nullable<System.DateTime> datoInnvilgetField;
        
        private System.Nullable<System.DateTime> gyldigTilField;

        /// <summary>
        /// Wire order: DatoInnvilget, GyldigTil, Legemiddel, Naringsmiddel, RefHjemmel, RefKode,
        /// SokerHprId, SokerNavn.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerHprId {
            get {
                return this.sokerHprIdField;
            }
            set {
                this.sokerHprIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerNavn {
            get {
                return this.sokerNavnField;
            }
            set {
                this.sokerNavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV RefHjemmel {
            get {
                return this.refHjemmelField;
            }
            set {
                this.refHjemmelField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV RefKode {
            get {
                return this.refKodeField;
            }
            set {
                this.refKodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Legemiddel Legemiddel {
            get {
                return this.legemiddelField;
            }
            set {
                this.legemiddelField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Naringsmiddel Naringsmiddel {
            get {
                return this.naringsmiddelField;
            }
            set {
                this.naringsmiddelField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInnvilget {
            get {
                return this.datoInnvilgetField;
            }
            set {
                this.datoInnvilgetField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GyldigTil {
            get {
                return this.gyldigTilField;
            }
            set {
                this.gyldigTilField = value;
            }
        }
    }
}
