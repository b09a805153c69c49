/*
 * Contract derived from typeSvar that carries a list of Takst items. Like every auto-property
 * here, the list is null until assigned.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "LesTakstSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesTakstSvar : typeSvar {

        [DataMember()]
        public IList<Takst> Takst { get; set; }

    }

}
