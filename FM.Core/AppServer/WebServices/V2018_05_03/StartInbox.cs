/*
 * Contract derived from typeForesporsel with a VarslingId, an Organisasjon, a Callback flag and a
 * SessionId. Unlike StartCave and StartPasient, it has no Pasient.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "StartInbox", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class StartInbox : typeForesporsel {

        [DataMember()]
        public string VarslingId { get; set; }

        [DataMember()]
        public Organisasjon Organisasjon { get; set; }

        /// <summary>
        /// Non-nullable bool, so it is always written and is false when unset.
        /// </summary>
        [DataMember()]
        public bool Callback { get; set; }

        [DataMember()]
        public string SessionId { get; set; }

    }

}
