/*
 * Names one active substance by id and name; LegemiddelMerkevare lists these, and CAVE can refer
 * to one directly.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Virkestoff", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Virkestoff {
        
        /// <summary>
        /// Both members are plain strings, with no check that the id and the name belong together.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffNavn {
            get;
            set;
        }
    }
}
