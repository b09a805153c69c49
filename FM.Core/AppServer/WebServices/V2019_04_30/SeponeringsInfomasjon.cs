/*
 * Records who stopped a prescription, when and why, plus a Kladd flag; Resept holds one of these.
 * Both time members are non-nullable DateTime values, so a missing one reads as DateTime.MinValue
 * and an unset one is still written.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SeponeringsInfomasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SeponeringsInfomasjon {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeponertAv {
            get;
            set;
        }
        
        /// <summary>
        /// Seponeringstidspunkt and Seponeringsdato are separate values; nothing here keeps them in
        /// agreement.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringstidspunkt {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringsdato {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Seponeringsgrunn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Kladd {
            get;
            set;
        }
    }
}
