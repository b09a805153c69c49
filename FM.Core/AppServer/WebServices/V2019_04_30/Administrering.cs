/*
 * Records one administration entry as a free-text Type and a Dato; Resept holds a list of these.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Administrering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Administrering {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get;
            set;
        }
        
        /// <summary>
        /// Dato is not nullable, so an entry read without it gets DateTime.MinValue rather than
        /// null. With no Order set, the serializer sorts members by name, so Dato is written before
        /// Type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato {
            get;
            set;
        }
    }
}
