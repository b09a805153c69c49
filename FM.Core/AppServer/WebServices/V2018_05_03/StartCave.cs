/*
 * Contract derived from typeForesporsel carrying a Pasient, a CAVEId, an Organisasjon, an
 * Innleggelse, a Callback flag and a SessionId. StartCaveFerdig has its own SessionId, inherited
 * from typeCallback.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "StartCave", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class StartCave : typeForesporsel {

        [DataMember()]
        public Pasient Pasient { get; set; }

        [DataMember()]
        public string CAVEId { get; set; }

        [DataMember()]
        public Organisasjon Organisasjon { get; set; }

        [DataMember()]
        public Innleggelse Innleggelse { get; set; }

        /// <summary>
        /// Plain bool, so an unset value is sent as false and is never omitted.
        /// </summary>
        [DataMember()]
        public bool Callback { get; set; }

        [DataMember()]
        public string SessionId { get; set; }

    }

}
