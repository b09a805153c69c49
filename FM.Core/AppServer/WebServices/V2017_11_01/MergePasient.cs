/*
 * Wrapper contract holding one Pasient and no base class. SlaSammenPasienter uses two of them, as
 * Primaer and Sekundaer.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MergePasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class MergePasient {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
    }
}
