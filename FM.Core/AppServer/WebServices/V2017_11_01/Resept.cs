/*
 * Carries one record that LesVarerIBrukSvar returns in a list. It holds identifiers, a status
 * text, two byte-array document payloads, the people and dates tied to the record, product text, a
 * draft flag, and nested SeponeringsInfomasjon, Forskriver, InteraksjonsInformasjon, VarselSlv,
 * Administrering and AkInformasjon objects. Each property only forwards to its private field, so
 * nothing is derived, validated or copied, and assigned lists and arrays are stored by reference.
 * No DataMember sets Order, so the serializer writes members in ordinal name order, starting with
 * Administrering, AkInformasjon and AnsvarligLege, not in declaration order.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Resept", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class Resept {
        
        /// <summary>
        /// ReseptId, ForskrivningsId and ForrigeForskrivningsId are separate strings. Nothing here
        /// links one record's ForrigeForskrivningsId to another's ForskrivningsId, so any chain
        /// must be followed by the caller.
        /// </summary>
        private string reseptIdField;
        
        private string forskrivningsIdField;
        
        private string forrigeForskrivningsIdField;
        
        /// <summary>
        /// VibStatus is free text, not a typed code, so unknown values are kept as they arrive.
        /// </summary>
        private string vibStatusField;
        
        /// <summary>
        /// The two document fields wrap byte arrays. The serializer writes those bytes as base64
        /// text inside their own elements, and either wrapper may be null.
        /// </summary>
        private ReseptDokLegemiddel reseptDokLegemiddelField;
        
        private ReseptDokHandelsvare reseptDokHandelsvareField;
        
        private string ansvarligLegeField;
        
        private string instituertAvField;
        
        /// <summary>
        /// InstitueringsDato, ForskrivningsDato and GodkjenningsDato are nullable, so an unset date
        /// goes out as nil. SeponeringsInfomasjon uses non-nullable dates instead.
        /// </summary>
        private System.Nullable<System.DateTime> institueringsDatoField;
        
        /// <summary>
        /// Null on a record that carries no such block. When present, its own dates default to
        /// DateTime.MinValue if unset.
        /// </summary>
        private SeponeringsInfomasjon seponeringsInfomasjonField;
        
        private string registreringsTypeField;
        
        /// <summary>
        /// Kortdose uses the KITH CV type rather than the CS type used for coded values in
        /// BrukerInfo and InteraksjonsInformasjon.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_11_01.KITH.CV kortdoseField;
        
        private System.Nullable<System.DateTime> forskrivningsDatoField;
        
        /// <summary>
        /// Varenavn, Styrke and Legemiddelform are independent strings. Nothing here derives them
        /// from the document payloads, so they can differ from what the bytes contain.
        /// </summary>
        private string varenavnField;
        
        private string styrkeField;
        
        private string legemiddelformField;
        
        /// <summary>
        /// Kladd is nullable and has three states: true, false, and nil when not set.
        /// SeponeringsInfomasjon has its own, separate Kladd.
        /// </summary>
        private System.Nullable<bool> kladdField;
        
        /// <summary>
        /// RegistrertAv, SignertAv, AnsvarligLege and InstituertAv are plain strings. Forskriver,
        /// by contrast, is a structured object with a user name, a full name and an HprId.
        /// </summary>
        private string registrertAvField;
        
        private string signertAvField;
        
        private Forskriver forskriverField;
        
        private InteraksjonsInformasjon interaksjonsInformasjonField;
        
        /// <summary>
        /// VarselSlv and Administrering are lists that stay null when absent from the message, so
        /// loops over them need a null check.
        /// </summary>
        private System.Collections.Generic.IList<VarselSlv> varselSlvField;
        
        /// <summary>
        /// LibId is text only; no lookup or format check happens here.
        /// </summary>
        private string libIdField;
        
        /// <summary>
        /// This backing field ends in a lower-case "field", unlike the rest. Only the property name
        /// BegrunnelseReservasjonGeneriskBytte reaches the wire.
        /// </summary>
        private string begrunnelseReservasjonGeneriskByttefield;
        
        private System.Collections.Generic.IList<Administrering> administreringField;

        /// <summary>
        /// The field is spelled godkjenningsdatoField while the property is GodkjenningsDato; the
        /// element name follows the property.
        /// </summary>
        private System.Nullable<System.DateTime> godkjenningsdatoField;

        /// <summary>
        /// AkInformasjon is a single optional object and is null when the record carries none.
        /// </summary>
        private AkInformasjon akInformasjonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptId {
            get {
                return this.reseptIdField;
            }
            set {
                this.reseptIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForskrivningsId {
            get {
                return this.forskrivningsIdField;
            }
            set {
                this.forskrivningsIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForrigeForskrivningsId {
            get {
                return this.forrigeForskrivningsIdField;
            }
            set {
                this.forrigeForskrivningsIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VibStatus {
            get {
                return this.vibStatusField;
            }
            set {
                this.vibStatusField = value;
            }
        }
        
        /// <summary>
        /// The getter returns the stored wrapper itself, so changes to its Value array are visible
        /// through this Resept.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokLegemiddel ReseptDokLegemiddel {
            get {
                return this.reseptDokLegemiddelField;
            }
            set {
                this.reseptDokLegemiddelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokHandelsvare ReseptDokHandelsvare {
            get {
                return this.reseptDokHandelsvareField;
            }
            set {
                this.reseptDokHandelsvareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege {
            get {
                return this.ansvarligLegeField;
            }
            set {
                this.ansvarligLegeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstituertAv {
            get {
                return this.instituertAvField;
            }
            set {
                this.instituertAvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InstitueringsDato {
            get {
                return this.institueringsDatoField;
            }
            set {
                this.institueringsDatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SeponeringsInfomasjon SeponeringsInfomasjon {
            get {
                return this.seponeringsInfomasjonField;
            }
            set {
                this.seponeringsInfomasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistreringsType {
            get {
                return this.registreringsTypeField;
            }
            set {
                this.registreringsTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_11_01.KITH.CV Kortdose {
            get {
                return this.kortdoseField;
            }
            set {
                this.kortdoseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ForskrivningsDato {
            get {
                return this.forskrivningsDatoField;
            }
            set {
                this.forskrivningsDatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Varenavn {
            get {
                return this.varenavnField;
            }
            set {
                this.varenavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Styrke {
            get {
                return this.styrkeField;
            }
            set {
                this.styrkeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Legemiddelform {
            get {
                return this.legemiddelformField;
            }
            set {
                this.legemiddelformField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrertAv {
            get {
                return this.registrertAvField;
            }
            set {
                this.registrertAvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignertAv {
            get {
                return this.signertAvField;
            }
            set {
                this.signertAvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Forskriver Forskriver {
            get {
                return this.forskriverField;
            }
            set {
                this.forskriverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InteraksjonsInformasjon InteraksjonsInformasjon {
            get {
                return this.interaksjonsInformasjonField;
            }
            set {
                this.interaksjonsInformasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<VarselSlv> VarselSlv {
            get {
                return this.varselSlvField;
            }
            set {
                this.varselSlvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId {
            get {
                return this.libIdField;
            }
            set {
                this.libIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BegrunnelseReservasjonGeneriskBytte {
            get {
                return this.begrunnelseReservasjonGeneriskByttefield;
            }
            set {
                this.begrunnelseReservasjonGeneriskByttefield = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Administrering> Administrering {
            get {
                return this.administreringField;
            }
            set {
                this.administreringField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GodkjenningsDato
        {
            get
            {
                return this.godkjenningsdatoField;
            }
            set
            {
                this.godkjenningsdatoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkInformasjon AkInformasjon
        {
            get
            {
                return this.akInformasjonField;
            }
            set
            {
                this.akInformasjonField = value;
            }
        }
    }
}
