/*
 * Data contract with a PasientListe, a DosettType, two nullable flags and a non-nullable
 * ForsteDoseringsDato. Utskrift holds one in its Dosett member.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "Dosett", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Dosett {

        [DataMember()]
        public PasientListe Pasienter { get; set; }

        [DataMember()]
        public DosettType DosettType { get; set; }

        [DataMember()]
        public Nullable<bool> MedSeponert { get; set; }

        [DataMember()]
        public Nullable<bool> KunDosettLegemidler { get; set; }

        /// <summary>
        /// A plain DateTime is always written, and if it was never set it goes out as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public System.DateTime ForsteDoseringsDato { get; set; }

    }

}
