/*
 * Identifies a nutrition product only by its KITH.CV ProduktGruppe; HelfoSoknad holds it as a
 * member beside Legemiddel.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Naringsmiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Naringsmiddel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ProduktGruppe {
            get;
            set;
        }
    }
}
