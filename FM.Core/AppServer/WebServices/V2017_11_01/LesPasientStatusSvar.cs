/*
 * Reply contract derived from typeSvar that adds a list of PasientStatus records. Any data members
 * of typeSvar are written before this list.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesPasientStatusSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class LesPasientStatusSvar : typeSvar {

        /// <summary>
        /// The list can be null or empty after deserialization, and nothing here ties its length to
        /// the request's id list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<PasientStatus> PasientStatus {
            get;
            set;
        }
    }
}
