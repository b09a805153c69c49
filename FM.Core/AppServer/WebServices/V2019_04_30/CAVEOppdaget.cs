/*
 * Says when a CAVE entry was found, as a Dato or an Alder, with IkkeOppgitt and Ukjent flags.
 * Every member is nullable, so a reader can tell a value that was not sent from false or zero.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CAVEOppdaget", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class CAVEOppdaget {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Dato {
            get;
            set;
        }
        
        /// <summary>
        /// A sent Alder of 0 stays 0 and is distinct from a missing Alder, which reads as null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Alder {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IkkeOppgitt {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Ukjent {
            get;
            set;
        }
    }
}
