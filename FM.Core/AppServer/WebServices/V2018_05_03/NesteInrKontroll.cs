/*
 * Data contract for a Start and Slutt DateTime pair, used by AkJournalListe. Both are
 * non-nullable, so unset values go out as DateTime.MinValue.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "NesteInrKontroll", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class NesteInrKontroll {

        [DataMember()]
        public System.DateTime Start { get; set; }

        [DataMember()]
        public System.DateTime Slutt { get; set; }

    }

}
