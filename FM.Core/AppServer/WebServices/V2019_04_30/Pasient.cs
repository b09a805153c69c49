/*
 * Describes the patient in an import. It holds the names, Fodseldato, the Kjonn and Nasjonalitet
 * codes, Id entries, Adresse, Telekommunikasjon entries, a Frikort flag, Utlending data,
 * MedisinskInfo and AnsvarligLege records. Many members are KITH types, so their inner XML follows
 * those types' own contracts.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Pasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Pasient {
        
        /// <summary>
        /// Members are written in alphabetical order, not declared order. For example, Adresse and
        /// AnsvarligLege come first, and Fornavn is written before Mellomnavn although it is
        /// declared after it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get;
            set;
        }
        
        /// <summary>
        /// Fodseldato is nullable, so an unknown birth date stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Kjonn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Nasjonalitet {
            get;
            set;
        }
        
        /// <summary>
        /// Id is a list, so a patient can carry several identifiers; nothing here limits their
        /// number or rejects duplicates.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<KITH.Ident> Id {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Address Adresse {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<KITH.TeleCom> Telekommunikasjon {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Frikort {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Utlending Utlending {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MedisinskInfo MedisinskInfo {
            get;
            set;
        }
        
        /// <summary>
        /// Unlike Resept.AnsvarligLege, which is a single string, this is a list of full
        /// AnsvarligLege records with names, specialty and role.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<AnsvarligLege> AnsvarligLege {
            get;
            set;
        }
    }
}
