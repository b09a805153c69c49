/*
 * Data contract that wraps a list of PasientXxxId strings, and StartInboxFerdig carries one. The
 * list is null until assigned.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "PasientXxxIds", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class PasientXxxIds {

        [DataMember()]
        public IList<string> PasientXxxId { get; set; }

    }

}
