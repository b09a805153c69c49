/*
 * Contract derived from typeForesporsel that pairs an Utskrift with an Organisasjon and a nullable
 * BrukStandardPrinter flag. The Utskrift can hold Dosett, AkJournal, AkJournalListe and Vib
 * members.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivUt", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class SkrivUt : typeForesporsel {

        [DataMember()]
        public Utskrift Utskrift { get; set; }

        [DataMember()]
        public Organisasjon Organisasjon { get; set; }

        [DataMember()]
        public Nullable<bool> BrukStandardPrinter { get; set; }

    }

}
