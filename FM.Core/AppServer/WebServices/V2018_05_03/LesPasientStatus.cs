/*
 * Contract derived from typeForesporsel that lists PasientXxxId strings. The PasientStatus entries
 * in LesPasientStatusSvar each carry a PasientXxxId as well.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "LesPasientStatus", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesPasientStatus : typeForesporsel {

        [DataMember()]
        public IList<string> PasientXxxId { get; set; }

    }

}
