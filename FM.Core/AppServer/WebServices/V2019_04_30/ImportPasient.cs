/*
 * Bundles one Pasient with everything imported for that patient. This covers Resept entries,
 * prescription history in ReseptHistorikk and in structured byte form, CAVE entries, Helfo
 * applications and a consent flag. Reading or writing it walks a deep object graph through
 * Pasient, Resept, CAVE and their nested types.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class ImportPasient {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
        
        /// <summary>
        /// Each list member is null when its element is absent and empty when the element is
        /// present with no items, so readers must handle both cases.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<HelfoSoknad> HelfoSoknad {
            get;
            set;
        }
        
        /// <summary>
        /// SamtykkeM96 is a nullable bool, so absent, true and false are three distinct states.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SamtykkeM96 {
            get;
            set;
        }
    }
}
