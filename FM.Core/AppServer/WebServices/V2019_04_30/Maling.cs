/*
 * One measurement: a KITH.CV Type, a KITH.PQ Verdi and a timestamp. MedisinskInfo holds a list of
 * these.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Maling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Maling {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Type {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.PQ Verdi {
            get;
            set;
        }
        
        /// <summary>
        /// Tidsstempel has no null state. A measurement read without it gets DateTime.MinValue, and
        /// one built without setting it is still written with that value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidsstempel {
            get;
            set;
        }
    }
}
