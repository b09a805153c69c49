/*
 * Contract derived from typeSvar that adds a single BrukerInfo, which stays null unless assigned.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "LesBrukerInfoSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesBrukerInfoSvar : typeSvar {

        [DataMember()]
        public BrukerInfo BrukerInfo { get; set; }

    }

}
