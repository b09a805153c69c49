/*
 * Data contract with the same PasientListe as AkJournal, but with ListeType, Sortering and
 * NesteInrKontroll members in place of a flag. Utskrift references it.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "AkJournalListe", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class AkJournalListe {

        [DataMember()]
        public PasientListe Pasienter { get; set; }

        [DataMember()]
        public ListeType ListeType { get; set; }

        [DataMember()]
        public Sortering Sortering { get; set; }

        /// <summary>
        /// NesteInrKontroll carries a Start and Slutt DateTime pair.
        /// </summary>
        [DataMember()]
        public NesteInrKontroll NesteInrKontroll { get; set; }

    }

}
