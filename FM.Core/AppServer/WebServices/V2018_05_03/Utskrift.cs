/*
 * Data contract grouping four members (Dosett, AkJournal, AkJournalListe, Vib), and SkrivUt
 * carries one. Each member is a reference that stays null until assigned, so any combination of
 * them can be absent.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "Utskrift", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Utskrift {

        [DataMember()]
        public Dosett Dosett { get; set; }

        [DataMember()]
        public AkJournal AkJournal { get; set; }

        [DataMember()]
        public AkJournalListe AkJournalListe { get; set; }

        [DataMember()]
        public Vib Vib { get; set; }

    }

}
