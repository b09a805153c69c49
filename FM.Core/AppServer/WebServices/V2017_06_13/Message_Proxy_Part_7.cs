/*
 * Defines the per-patient import bundle and the patient contract. ImportPasient ties one Pasient
 * to that patient's ReseptHistorikk bytes, a nullable SamtykkeM96 flag, and lists of Resept, CAVE,
 * StruktutertReseptHistorikk and HelfoSoknad entries; ImportPasientInfo holds a list of these
 * bundles. Pasient carries name parts, Fodseldato, coded KITH.CS values, Adresse, Frikort,
 * Utlending, MedisinskInfo with its Maling measurements, and lists of Ident, TeleCom and
 * AnsvarligLege entries. The same Pasient type is also sent on its own in LesCave, LesTakst,
 * LesSisteVibCaveOppdatering and Varsling.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ImportPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class ImportPasient {
        
        /// <summary>
        /// The Pasient and the lists beside it are separate references. Nothing checks that the
        /// Resept or CAVE entries belong to this Pasient.
        /// </summary>
        private Pasient pasientField;
        
        /// <summary>
        /// ReseptHistorikk is a single byte wrapper, while StruktutertReseptHistorikk is a list
        /// with a LibId and a ReseptType per item. Both can be present together.
        /// </summary>
        private ReseptHistorikk reseptHistorikkField;
        
        /// <summary>
        /// Nullable, so the flag has three states: true, false, or null when absent.
        /// </summary>
        private System.Nullable<bool> samtykkeM96Field;
        
        /// <summary>
        /// Each list is null when its element is absent, and empty when the element arrives with no
        /// items. Code reading an ImportPasient must handle both cases before iterating.
        /// </summary>
        private System.Collections.Generic.IList<Resept> reseptField;
        
        private System.Collections.Generic.IList<CAVE> cAVEField;
        
        private System.Collections.Generic.IList<StruktutertReseptHistorikk> struktutertReseptHistorikkField;
        
        private System.Collections.Generic.IList<HelfoSoknad> helfoSoknadField;

        /// <summary>
        /// Wire order: CAVE, HelfoSoknad, Pasient, Resept, ReseptHistorikk, SamtykkeM96,
        /// StruktutertReseptHistorikk. Resept precedes ReseptHistorikk because a prefix sorts
        /// first.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk {
            get {
                return this.reseptHistorikkField;
            }
            set {
                this.reseptHistorikkField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SamtykkeM96 {
            get {
                return this.samtykkeM96Field;
            }
            set {
                this.samtykkeM96Field = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get {
                return this.reseptField;
            }
            set {
                this.reseptField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.cAVEField;
            }
            set {
                this.cAVEField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk {
            get {
                return this.struktutertReseptHistorikkField;
            }
            set {
                this.struktutertReseptHistorikkField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<HelfoSoknad> HelfoSoknad {
            get {
                return this.helfoSoknadField;
            }
            set {
                this.helfoSoknadField = value;
            }
        }
    }
    
    /// <summary>
    /// Pasient is a reference type, so one instance placed in several requests or bundles is
    /// shared. Editing it after assignment changes every message that holds it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Pasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Pasient {
        
        /// <summary>
        /// The name is split into three strings with no combined member, unlike the single FullNavn
        /// on Forskriver.
        /// </summary>
        private string etternavnField;
        
        private string mellomnavnField;
        
        private string fornavnField;
        
        /// <summary>
        /// Nullable, so a patient without a known birth date is written with a nil element rather
        /// than DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> fodseldatoField;
        
        /// <summary>
        /// Kjonn and Nasjonalitet use KITH.CS, while other coded values under Pasient, such as
        /// Maling.Type and AnsvarligLege.Spesialitet, use KITH.CV.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS kjonnField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS nasjonalitetField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.Address adresseField;
        
        /// <summary>
        /// Nullable, so a Pasient without a Frikort element reads as null, not false.
        /// </summary>
        private System.Nullable<bool> frikortField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.Utlending utlendingField;
        
        /// <summary>
        /// MedisinskInfo only wraps a Maling list. Reaching a measurement takes
        /// Pasient.MedisinskInfo.Maling, with a null check at each step.
        /// </summary>
        private MedisinskInfo medisinskInfoField;
        
        /// <summary>
        /// Identifiers come as a list of KITH.Ident, so a patient can carry several. Nothing here
        /// marks one as primary or removes duplicates.
        /// </summary>
        private System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.KITH.Ident> idField;
        
        private System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.KITH.TeleCom> telekommunikasjonField;
        
        /// <summary>
        /// Holds any number of AnsvarligLege entries in the order received; nothing marks one of
        /// them as current.
        /// </summary>
        private System.Collections.Generic.IList<AnsvarligLege> ansvarligLegeField;

        /// <summary>
        /// Wire order is ordinal: Adresse, AnsvarligLege, Etternavn, Fodseldato, Fornavn, Frikort,
        /// Id, Kjonn, MedisinskInfo, Mellomnavn, Nasjonalitet, Telekommunikasjon, Utlending.
        /// Fodseldato comes before Fornavn because d sorts before r.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn {
            get {
                return this.mellomnavnField;
            }
            set {
                this.mellomnavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato {
            get {
                return this.fodseldatoField;
            }
            set {
                this.fodseldatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS Kjonn {
            get {
                return this.kjonnField;
            }
            set {
                this.kjonnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS Nasjonalitet {
            get {
                return this.nasjonalitetField;
            }
            set {
                this.nasjonalitetField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.Address Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Frikort {
            get {
                return this.frikortField;
            }
            set {
                this.frikortField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.Utlending Utlending {
            get {
                return this.utlendingField;
            }
            set {
                this.utlendingField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MedisinskInfo MedisinskInfo {
            get {
                return this.medisinskInfoField;
            }
            set {
                this.medisinskInfoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.KITH.Ident> Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.KITH.TeleCom> Telekommunikasjon {
            get {
                return this.telekommunikasjonField;
            }
            set {
                this.telekommunikasjonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<AnsvarligLege> AnsvarligLege {
            get {
                return this.ansvarligLegeField;
            }
            set {
                this.ansvarligLegeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MedisinskInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class MedisinskInfo {
        
        private System.Collections.Generic.IList<Maling> malingField;

        /// <summary>
        /// If this element is absent, Maling stays null even when MedisinskInfo itself is present.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Maling> Maling {
            get {
                return this.malingField;
            }
            set {
                this.malingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Maling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Maling {
        
        /// <summary>
        /// Each measurement pairs a coded Type with a KITH.PQ Verdi. Tidsstempel is non-nullable,
        /// so an unset one is written as DateTime.MinValue.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV typeField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.PQ verdiField;
        
        private System.DateTime tidsstempelField;

        /// <summary>
        /// Wire order: Tidsstempel, Type, Verdi. Tidsstempel precedes Type because i sorts before
        /// y.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.PQ Verdi {
            get {
                return this.verdiField;
            }
            set {
                this.verdiField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidsstempel {
            get {
                return this.tidsstempelField;
            }
            set {
                this.tidsstempelField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AnsvarligLege", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class AnsvarligLege {
        
        /// <summary>
        /// Like Forskriver, carries a HprId, but with split names, a coded Spesialitet (KITH.CV)
        /// and a Rolle (KITH.CS). Nothing links an entry here to the AnsvarligLege string on
        /// Resept.
        /// </summary>
        private string hprIdField;
        
        private string fornavnField;
        
        private string etternavnField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV spesialitetField;
        
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS rolleField;

        /// <summary>
        /// Wire order: Etternavn, Fornavn, HprId, Rolle, Spesialitet.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId {
            get {
                return this.hprIdField;
            }
            set {
                this.hprIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV Spesialitet {
            get {
                return this.spesialitetField;
            }
            set {
                this.spesialitetField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS Rolle {
            get {
                return this.rolleField;
            }
            set {
                this.rolleField = value;
            }
        }
    }
}
