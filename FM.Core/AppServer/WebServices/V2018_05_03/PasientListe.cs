/*
 * Data contract that wraps a list of PasientListeItem. AkJournal, AkJournalListe, Dosett and Vib
 * each take their patients through it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "PasientListe", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class PasientListe {

        [DataMember()]
        public IList<PasientListeItem> Pasient { get; set; }

    }

}
