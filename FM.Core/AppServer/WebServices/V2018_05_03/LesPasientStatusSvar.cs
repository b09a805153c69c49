/*
 * Contract derived from typeSvar that holds a list of PasientStatus. Each entry carries its own
 * PasientXxxId and an UkjentPasientXxxId flag.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "LesPasientStatusSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesPasientStatusSvar : typeSvar {

        [DataMember()]
        public IList<PasientStatus> PasientStatus { get; set; }

    }

}
