/*
 * Contract derived from typeForesporsel with a Pasient, an AnsvarligLege, an Organisasjon, an
 * Innleggelse, a Samstillingstekst, a Callback flag and a SessionId. It shares Pasient,
 * Organisasjon, Innleggelse, Callback and SessionId with StartCave.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "StartPasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class StartPasient : typeForesporsel {

        [DataMember()]
        public Pasient Pasient { get; set; }

        [DataMember()]
        public string AnsvarligLege { get; set; }

        [DataMember()]
        public Organisasjon Organisasjon { get; set; }

        [DataMember()]
        public Innleggelse Innleggelse { get; set; }

        [DataMember()]
        public string Samstillingstekst { get; set; }

        /// <summary>
        /// Always serialized, and false if never set.
        /// </summary>
        [DataMember()]
        public bool Callback { get; set; }

        [DataMember()]
        public string SessionId { get; set; }

    }

}
