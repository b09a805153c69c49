/*
 * Contract derived from typeForesporsel that sends a list of BrukerInfo records, whereas
 * LesBrukerInfoSvar holds only one.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivBrukerInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class SkrivBrukerInfo : typeForesporsel {

        [DataMember()]
        public IList<BrukerInfo> BrukerInfo { get; set; }

    }

}
