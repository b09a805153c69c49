/*
 * One entry in PasientListe: a PasientXxxId string plus an Organisasjon, which stays null when not
 * assigned.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "PasientListeItem", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class PasientListeItem {

        [DataMember()]
        public string PasientXxxId { get; set; }

        [DataMember()]
        public Organisasjon Organisasjon { get; set; }

    }

}
