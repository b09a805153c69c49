/*
 * One warning attached to a Resept: a KITH.CV Type, a heading and the warning text.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VarselSlv", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class VarselSlv {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Type {
            get;
            set;
        }
        
        /// <summary>
        /// Overskrift and Varseltekst are free strings and either may be null. Because members are
        /// sorted by name, the wire order is Overskrift, Type, Varseltekst.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Overskrift {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Varseltekst {
            get;
            set;
        }
    }
}
