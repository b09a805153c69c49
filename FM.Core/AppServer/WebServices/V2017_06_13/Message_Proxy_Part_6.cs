/*
 * Defines Resept and the contracts nested inside it. Resept holds string identifiers, status and
 * registration strings, nullable timestamps and flags, and free-text product fields. It carries
 * the document bytes wrapped in ReseptDokLegemiddel or ReseptDokHandelsvare. It also holds nested
 * SeponeringsInfomasjon, Forskriver, InteraksjonsInformasjon and AkInformasjon objects, plus
 * VarselSlv and Administrering lists. Each nested object and list is a separate reference that may
 * be null, and no member checks another, so consistency between them rests with the code that
 * fills them. ImportPasient carries a list of Resept.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Resept", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Resept {
        
        /// <summary>
        /// ReseptId, ForskrivningsId and ForrigeForskrivningsId are plain strings. Nothing here
        /// links ForrigeForskrivningsId to another Resept or checks that it differs from
        /// ForskrivningsId.
        /// </summary>
        private string reseptIdField;
        
        private string forskrivningsIdField;
        
        private string forrigeForskrivningsIdField;
        
        /// <summary>
        /// VibStatus and RegistreringsType are strings, not enums, so any value the peer sends is
        /// accepted unchanged.
        /// </summary>
        private string vibStatusField;
        
        /// <summary>
        /// Both document wrappers may be set at once, or both left null; the class does not choose
        /// between them. Each wrapper adds one element level, so the bytes sit in a Value child
        /// under ReseptDokLegemiddel or ReseptDokHandelsvare.
        /// </summary>
        private ReseptDokLegemiddel reseptDokLegemiddelField;
        
        private ReseptDokHandelsvare reseptDokHandelsvareField;
        
        private string ansvarligLegeField;
        
        /// <summary>
        /// AnsvarligLege, InstituertAv, RegistrertAv and SignertAv are separate strings, and
        /// setting one never fills another.
        /// </summary>
        private string instituertAvField;
        
        /// <summary>
        /// Nullable dates here are written as nil when unset, unlike the non-nullable dates in
        /// SeponeringsInfomasjon and Administrering, which are written as DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> institueringsDatoField;
        
        /// <summary>
        /// Null when no SeponeringsInfomasjon element is present. Its own Seponeringsdato is
        /// non-nullable, so once the object exists that date is written even when it was never set.
        /// </summary>
        private SeponeringsInfomasjon seponeringsInfomasjonField;
        
        private string registreringsTypeField;
        
        /// <summary>
        /// Kortdose is a coded KITH.CV, while Varenavn, Styrke and Legemiddelform are free text.
        /// Nothing here derives the text from the code, or the code from the text.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV kortdoseField;
        
        private System.Nullable<System.DateTime> forskrivningsDatoField;
        
        private string varenavnField;
        
        private string styrkeField;
        
        private string legemiddelformField;
        
        /// <summary>
        /// This Kladd is separate from the Kladd inside SeponeringsInfomasjon; each is nullable and
        /// set on its own.
        /// </summary>
        private System.Nullable<bool> kladdField;
        
        private string registrertAvField;
        
        private string signertAvField;
        
        private Forskriver forskriverField;
        
        private InteraksjonsInformasjon interaksjonsInformasjonField;
        
        /// <summary>
        /// LibId is a plain string. StruktutertReseptHistorikk also has a LibId, but nothing here
        /// matches the two.
        /// </summary>
        private string libIdField;
        
        private string begrunnelseReservasjonGeneriskBytteField;
        
        /// <summary>
        /// GodkjenningsDato, ForskrivningsDato and InstitueringsDato are independent nullable
        /// timestamps, and no order between them is checked.
        /// </summary>
        private System.Nullable<System.DateTime> godkjenningsDatoField;
        
        private AkInformasjon akInformasjonField;
        
        /// <summary>
        /// VarselSlv and Administrering are null, not empty, when their elements are absent.
        /// </summary>
        private System.Collections.Generic.IList<VarselSlv> varselSlvField;
        
        /// <summary>
        /// Administrering entries keep the order in which they were received; nothing here sorts
        /// them by Dato.
        /// </summary>
        private System.Collections.Generic.IList<Administrering> administreringField;

        /// <summary>
        /// Members go out in ordinal name order, not as declared. Administrering, declared last, is
        /// written first, followed by AkInformasjon and then AnsvarligLege. ReseptDokHandelsvare
        /// precedes ReseptDokLegemiddel, and both precede ReseptId because D sorts before I. A peer
        /// sending another order has its out-of-place elements skipped on read.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptId {
            get {
                return this.reseptIdField;
            }
            set {
                this.reseptIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ForskrivningsId {
            get {
                return this.forskrivningsIdField;
            }
            set {
                this.forskrivningsIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ForrigeForskrivningsId {
            get {
                return this.forrigeForskrivningsIdField;
            }
            set {
                this.forrigeForskrivningsIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VibStatus {
            get {
                return this.vibStatusField;
            }
            set {
                this.vibStatusField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokLegemiddel ReseptDokLegemiddel {
            get {
                return this.reseptDokLegemiddelField;
            }
            set {
                this.reseptDokLegemiddelField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokHandelsvare ReseptDokHandelsvare {
            get {
                return this.reseptDokHandelsvareField;
            }
            set {
                this.reseptDokHandelsvareField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege {
            get {
                return this.ansvarligLegeField;
            }
            set {
                this.ansvarligLegeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InstituertAv {
            get {
                return this.instituertAvField;
            }
            set {
                this.instituertAvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InstitueringsDato {
            get {
                return this.institueringsDatoField;
            }
            set {
                this.institueringsDatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SeponeringsInfomasjon SeponeringsInfomasjon {
            get {
                return this.seponeringsInfomasjonField;
            }
            set {
                this.seponeringsInfomasjonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistreringsType {
            get {
                return this.registreringsTypeField;
            }
            set {
                this.registreringsTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV Kortdose {
            get {
                return this.kortdoseField;
            }
            set {
                this.kortdoseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ForskrivningsDato {
            get {
                return this.forskrivningsDatoField;
            }
            set {
                this.forskrivningsDatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Varenavn {
            get {
                return this.varenavnField;
            }
            set {
                this.varenavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Styrke {
            get {
                return this.styrkeField;
            }
            set {
                this.styrkeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Legemiddelform {
            get {
                return this.legemiddelformField;
            }
            set {
                this.legemiddelformField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Kladd {
            get {
                return this.kladdField;
            }
            set {
                this.kladdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrertAv {
            get {
                return this.registrertAvField;
            }
            set {
                this.registrertAvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SignertAv {
            get {
                return this.signertAvField;
            }
            set {
                this.signertAvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Forskriver Forskriver {
            get {
                return this.forskriverField;
            }
            set {
                this.forskriverField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public InteraksjonsInformasjon InteraksjonsInformasjon {
            get {
                return this.interaksjonsInformasjonField;
            }
            set {
                this.interaksjonsInformasjonField = value;
            }
        }
        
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
        public string BegrunnelseReservasjonGeneriskBytte {
            get {
                return this.begrunnelseReservasjonGeneriskBytteField;
            }
            set {
                this.begrunnelseReservasjonGeneriskBytteField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GodkjenningsDato {
            get {
                return this.godkjenningsDatoField;
            }
            set {
                this.godkjenningsDatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public AkInformasjon AkInformasjon {
            get {
                return this.akInformasjonField;
            }
            set {
                this.akInformasjonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<VarselSlv> VarselSlv {
            get {
                return this.varselSlvField;
            }
            set {
                this.varselSlvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Administrering> Administrering {
            get {
                return this.administreringField;
            }
            set {
                this.administreringField = value;
            }
        }
    }
    
    /// <summary>
    /// A wrapper around one byte array. Unlike ReseptHistorikk it has no XmlText attribute, so
    /// under XmlSerializer the bytes also stay in a Value child element rather than becoming the
    /// element's text.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokLegemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class ReseptDokLegemiddel {
        
        /// <summary>
        /// A null Value is written as nil, while an empty array is written as an empty element, so
        /// the two stay distinct on the wire.
        /// </summary>
        private byte[] valueField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Same shape as ReseptDokLegemiddel; only the contract name differs. Moving bytes from one
    /// wrapper to the other changes the element they appear under, not the bytes.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokHandelsvare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class ReseptDokHandelsvare {
        
        private byte[] valueField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SeponeringsInfomasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SeponeringsInfomasjon {
        
        private string seponertAvField;
        
        /// <summary>
        /// Non-nullable. An object created without setting Seponeringsdato carries
        /// DateTime.MinValue, and a received element that lacks it leaves the same value.
        /// </summary>
        private System.DateTime seponeringsdatoField;
        
        private string seponeringsgrunnField;
        
        private System.Nullable<bool> kladdField;

        /// <summary>
        /// Wire order: Kladd, Seponeringsdato, Seponeringsgrunn, SeponertAv. Seponeringsdato and
        /// Seponeringsgrunn sort before SeponertAv because i sorts before t.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SeponertAv {
            get {
                return this.seponertAvField;
            }
            set {
                this.seponertAvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringsdato {
            get {
                return this.seponeringsdatoField;
            }
            set {
                this.seponeringsdatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Seponeringsgrunn {
            get {
                return this.seponeringsgrunnField;
            }
            set {
                this.seponeringsgrunnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Kladd {
            get {
                return this.kladdField;
            }
            set {
                this.kladdField = value;
            }
        }
    }
    
    /// <summary>
    /// Identifies the prescriber with three independent strings. Resept also has AnsvarligLege,
    /// RegistrertAv and SignertAv as separate strings, and nothing keeps them in step with this
    /// object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Forskriver", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Forskriver {
        
        private string brukerNavnField;
        
        /// <summary>
        /// FullNavn is one string kept beside BrukerNavn, rather than split into first and last
        /// names as on AnsvarligLege and Pasient.
        /// </summary>
        private string fullNavnField;
        
        private string hprIdField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.brukerNavnField;
            }
            set {
                this.brukerNavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FullNavn {
            get {
                return this.fullNavnField;
            }
            set {
                this.fullNavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId {
            get {
                return this.hprIdField;
            }
            set {
                this.hprIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="InteraksjonsInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class InteraksjonsInformasjon {
        
        /// <summary>
        /// InteraksjonsNiva uses KITH.CS, not the KITH.CV type used by ATCKode, Kortdose and most
        /// other coded members in these contracts.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS interaksjonsNivaField;
        
        /// <summary>
        /// Free text kept next to the coded level; either member may be null.
        /// </summary>
        private string kommentarField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS InteraksjonsNiva {
            get {
                return this.interaksjonsNivaField;
            }
            set {
                this.interaksjonsNivaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="VarselSlv", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class VarselSlv {
        
        /// <summary>
        /// Type is a coded value, while Overskrift and Varseltekst are free text, and any of the
        /// three may be null.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV typeField;
        
        private string overskriftField;
        
        /// <summary>
        /// Wire order: Overskrift, Type, Varseltekst. This differs from declaration order.
        /// </summary>
        private string varseltekstField;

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
        public string Overskrift {
            get {
                return this.overskriftField;
            }
            set {
                this.overskriftField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Varseltekst {
            get {
                return this.varseltekstField;
            }
            set {
                this.varseltekstField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Administrering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Administrering {
        
        /// <summary>
        /// Type here is a plain string, unlike the coded Type on VarselSlv and Maling. Dato is
        /// non-nullable, so an unset entry carries DateTime.MinValue.
        /// </summary>
        private string typeField;
        
        private System.DateTime datoField;

        /// <summary>
        /// Wire order: Dato, Type.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato {
            get {
                return this.datoField;
            }
            set {
                this.datoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AkInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class AkInformasjon {
        
        /// <summary>
        /// Nullable, so an AkInformasjon can be sent without an Inr value while still carrying
        /// InrMinimum and InrMaximum.
        /// </summary>
        private System.Nullable<decimal> inrField;
        
        private System.Nullable<System.DateTime> datoInrKontrollField;
        
        /// <summary>
        /// Plain decimals. An unset range is written as 0 and 0, and a received element missing
        /// them reads back as 0, so a real zero bound and a missing one look alike. Nothing checks
        /// that InrMinimum is not above InrMaximum, or that Inr lies between them. For example, Inr
        /// 2.5 with InrMinimum 3.0 and InrMaximum 2.0 passes through unchanged.
        /// </summary>
        private decimal inrMinimumField;
        
        private decimal inrMaximumField;
        
        /// <summary>
        /// DatoInrKontroll, DatoNesteInrKontroll and DatoNesteDosekontroll are independent nullable
        /// values, and no order between them is enforced.
        /// </summary>
        private System.Nullable<System.DateTime> datoNesteInrKontrollField;
        
        private string kommentarField;
        
        private System.Nullable<System.DateTime> datoNesteDosekontrollField;

        /// <summary>
        /// Wire order: DatoInrKontroll, DatoNesteDosekontroll, DatoNesteInrKontroll, Inr,
        /// InrMaximum, InrMinimum, Kommentar. Inr comes before InrMaximum because a prefix sorts
        /// first.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Inr {
            get {
                return this.inrField;
            }
            set {
                this.inrField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInrKontroll {
            get {
                return this.datoInrKontrollField;
            }
            set {
                this.datoInrKontrollField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMinimum {
            get {
                return this.inrMinimumField;
            }
            set {
                this.inrMinimumField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMaximum {
            get {
                return this.inrMaximumField;
            }
            set {
                this.inrMaximumField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteInrKontroll {
            get {
                return this.datoNesteInrKontrollField;
            }
            set {
                this.datoNesteInrKontrollField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteDosekontroll {
            get {
                return this.datoNesteDosekontrollField;
            }
            set {
                this.datoNesteDosekontrollField = value;
            }
        }
    }
}
