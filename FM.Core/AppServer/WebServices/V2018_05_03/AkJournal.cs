/*
 * Data contract that pairs a PasientListe with a nullable MedHistoriskeDoseringer flag. Utskrift
 * holds one of these in its AkJournal member.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "AkJournal", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class AkJournal {

        [DataMember()]
        public PasientListe Pasienter { get; set; }

        /// <summary>
        /// Nullable, so an unset flag is written as nil instead of being forced to false.
        /// </summary>
        [DataMember()]
        public Nullable<bool> MedHistoriskeDoseringer { get; set; }

    }

}
