/*
 * Names a branded drug by LegemiddelId and LegemiddelNavn, with a KITH.CV ATC code and a list of
 * Virkestoff entries. CAVE uses it to point at the drug an entry concerns.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LegemiddelMerkevare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LegemiddelMerkevare {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelNavn {
            get;
            set;
        }
        
        /// <summary>
        /// ATCKode is a direct KITH.CV here, not a wrapped ATC object as in CAVE, so the two
        /// members have different shapes on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ATCKode {
            get;
            set;
        }
        
        /// <summary>
        /// Virkestoff is null when absent and may hold any number of entries; nothing here rejects
        /// duplicates.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Virkestoff> Virkestoff {
            get;
            set;
        }
    }
}
