/*
 * Data contract with a PasientListe and a nullable TaMedNibFib flag, held by Utskrift. It has the
 * same shape as AkJournal but a different flag.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "Vib", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Vib {

        [DataMember()]
        public PasientListe Pasienter { get; set; }

        [DataMember()]
        public Nullable<bool> TaMedNibFib { get; set; }

    }

}
