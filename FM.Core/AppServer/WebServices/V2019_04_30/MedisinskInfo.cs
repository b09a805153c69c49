/*
 * Wraps a list of Maling measurements so that a Pasient carries them as one MedisinskInfo element.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MedisinskInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class MedisinskInfo {
        
        /// <summary>
        /// A null list is written as a nil element and an empty list as an empty element, and each
        /// reads back the same way.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Maling> Maling {
            get;
            set;
        }
    }
}
