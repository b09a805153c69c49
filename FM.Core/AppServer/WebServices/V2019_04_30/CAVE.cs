/*
 * Holds one CAVE entry for the data contract serializer. It has identity and registration fields,
 * the substance the entry concerns, coded Reaksjon, Kilde, Alvorlighetsgrad and Sannsynlighet
 * values, and an Oppdaget block. The substance can be given as a LegemiddelMerkevare, a Virkestoff
 * or an ATC. ImportPasient carries a list of these entries. HjelpestoffReaksjon, Innaktiv and
 * Avkreftet are nullable bools, so an absent flag stays null instead of becoming false.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CAVE", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class CAVE {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HjelpestoffReaksjon {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GrunnlagForCAVE {
            get;
            set;
        }
        
        /// <summary>
        /// RegisteringsDato is the only non-nullable member. A missing element reads as
        /// DateTime.MinValue, and because EmitDefaultValue keeps its default of true, the value is
        /// written even when it was never set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisteringsDato {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signatur {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Innaktiv {
            get;
            set;
        }
        
        /// <summary>
        /// LegemiddelMerkevare, Virkestoff and ATC are independent members. Any combination may be
        /// set, and each unset one is written as a nil element, so readers should test each for
        /// null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LegemiddelMerkevare LegemiddelMerkevare {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Virkestoff Virkestoff {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ATC ATC {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Reaksjon {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Kilde {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Alvorlighetsgrad {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Sannsynlighet {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Avkreftet {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CAVEOppdaget Oppdaget {
            get;
            set;
        }
    }
}
