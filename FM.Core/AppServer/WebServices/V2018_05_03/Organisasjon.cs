/*
 * Data contract made of five Organization members (Institusjon, Enhet, Avdeling, Post, Distrikt)
 * plus Sone and Delsone strings. PasientListeItem, SkrivUt, StartCave, StartInbox and StartPasient
 * use it. Each Organization is a separate reference, so any of them can be null independently of
 * the others.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "Organisasjon", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Organisasjon {

        [DataMember()]
        public Organization Institusjon { get; set; }

        [DataMember()]
        public Organization Enhet { get; set; }

        [DataMember()]
        public Organization Avdeling { get; set; }

        [DataMember()]
        public Organization Post { get; set; }

        [DataMember()]
        public Organization Distrikt { get; set; }

        [DataMember()]
        public string Sone { get; set; }

        [DataMember()]
        public string Delsone { get; set; }

    }

}
