/*
 * Describes one user as a data contract: a user name, name parts, a birth date, coded KITH values,
 * lists of identifiers, telecom entries and specialties, an address and a text AvdelingResh.
 * LesBrukerInfoSvar returns a single instance and SkrivBrukerInfo sends a list of them, so the
 * same shape travels both ways. Each property only reads or writes its backing field; nothing is
 * copied, validated or defaulted. No DataMember sets Order, so the serializer writes members in
 * ordinal name order, Adresse first and Telekommunikasjon last, not in declaration order.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class BrukerInfo {
        
        private string brukerNavnField;
        
        /// <summary>
        /// Status holds a single KITH CS reference. Null is allowed and is written as a nil
        /// element.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS statusField;
        
        /// <summary>
        /// Passord is an ordinary string member and is serialized with the rest of the object.
        /// </summary>
        private string passordField;
        
        /// <summary>
        /// Role is a list of KITH CS values. An instance that never set it holds null, which is
        /// written as nil rather than as an empty list, so readers must handle both.
        /// </summary>
        private System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS> roleField;
        
        private string etternavnField;
        
        private string mellomnavnField;
        
        private string fornavnField;
        
        /// <summary>
        /// The birth date is nullable, so null means no value was sent. Non-nullable dates in other
        /// contracts fall back to DateTime.MinValue instead.
        /// </summary>
        private System.Nullable<System.DateTime> fodseldatoField;
        
        private FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS kjonnField;
        
        private FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS nasjonalitetField;
        
        /// <summary>
        /// Id is a list, so one user can carry several KITH Ident entries. The element name on the
        /// wire is the property name Id.
        /// </summary>
        private System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_11_01.KITH.Ident> idField;
        
        /// <summary>
        /// Adresse holds a single KITH Address, not a list, unlike Telekommunikasjon below.
        /// </summary>
        private FM.Core.AppServer.WebServices.V2017_11_01.KITH.Address adresseField;
        
        private System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_11_01.KITH.TeleCom> telekommunikasjonField;
        
        /// <summary>
        /// Spesialitet is the only member here typed with KITH CV rather than CS.
        /// </summary>
        private System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_11_01.KITH.CV> spesialitetField;
        
        /// <summary>
        /// AvdelingResh is a plain string with no format check in this class.
        /// </summary>
        private string avdelingReshField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.brukerNavnField;
            }
            set {
                this.brukerNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord {
            get {
                return this.passordField;
            }
            set {
                this.passordField = value;
            }
        }
        
        /// <summary>
        /// The setter stores the caller's list reference as is, so later changes to that list show
        /// through this object.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS> Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn {
            get {
                return this.mellomnavnField;
            }
            set {
                this.mellomnavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato {
            get {
                return this.fodseldatoField;
            }
            set {
                this.fodseldatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS Kjonn {
            get {
                return this.kjonnField;
            }
            set {
                this.kjonnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_11_01.KITH.CS Nasjonalitet {
            get {
                return this.nasjonalitetField;
            }
            set {
                this.nasjonalitetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_11_01.KITH.Ident> Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_11_01.KITH.Address Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_11_01.KITH.TeleCom> Telekommunikasjon {
            get {
                return this.telekommunikasjonField;
            }
            set {
                this.telekommunikasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_11_01.KITH.CV> Spesialitet {
            get {
                return this.spesialitetField;
            }
            set {
                this.spesialitetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvdelingResh {
            get {
                return this.avdelingReshField;
            }
            set {
                this.avdelingReshField = value;
            }
        }
    }
}
