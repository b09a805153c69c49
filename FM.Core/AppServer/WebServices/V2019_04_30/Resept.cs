/*
 * Holds one prescription as exchanged in an import. It carries ids and status strings, the
 * prescription document in one of two byte-array wrappers, and who instituted, registered, signed
 * and prescribed it. It also has stop information, product name, strength and form, warnings,
 * interaction data, administrations and several dates. ImportPasient carries a list of these. The
 * dates and Kladd are nullable, so absent values read as null instead of defaults.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Resept", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Resept {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForskrivningsId {
            get;
            set;
        }
        
        /// <summary>
        /// ForrigeForskrivningsId is a plain string; nothing here enforces a link to any other
        /// Resept's ForskrivningsId.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForrigeForskrivningsId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VibStatus {
            get;
            set;
        }
        
        /// <summary>
        /// ReseptDokLegemiddel and ReseptDokHandelsvare are independent members, and each unset one
        /// is written as a nil element. A reader should test both for null rather than assume that
        /// one is set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokLegemiddel ReseptDokLegemiddel {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokHandelsvare ReseptDokHandelsvare {
            get;
            set;
        }
        
        /// <summary>
        /// This AnsvarligLege is a plain string, not the AnsvarligLege record that Pasient lists,
        /// so it carries no name, specialty or role.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstituertAv {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InstitueringsDato {
            get;
            set;
        }
        
        /// <summary>
        /// The element name on the wire comes from the property name, spelling included, so
        /// renaming SeponeringsInfomasjon would change the contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SeponeringsInfomasjon SeponeringsInfomasjon {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistreringsType {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Kortdose {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ForskrivningsDato {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Varenavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Styrke {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Legemiddelform {
            get;
            set;
        }
        
        /// <summary>
        /// Kladd here and Kladd in SeponeringsInfomasjon are separate nullable values; setting one
        /// does not affect the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Kladd {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrertAv {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignertAv {
            get;
            set;
        }
        
        /// <summary>
        /// Forskriver gives the prescriber as a structured record, while RegistrertAv, SignertAv
        /// and InstituertAv are plain strings; each one is set on its own.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Forskriver Forskriver {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InteraksjonsInformasjon InteraksjonsInformasjon {
            get;
            set;
        }
        
        /// <summary>
        /// VarselSlv, like Administrering further down, is a list that may be null or empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<VarselSlv> VarselSlv {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BegrunnelseReservasjonGeneriskBytte {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Administrering> Administrering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GodkjenningsDato {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkInformasjon AkInformasjon {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CaveVarsel CaveVarsel {
            get;
            set;
        }
        
        /// <summary>
        /// DobbeltForskrivningsvarsel is a single string, unlike the structured VarselSlv list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DobbeltForskrivningsvarsel {
            get;
            set;
        }
    }
}
