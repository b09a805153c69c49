/*
 * Extends typeCallback's Brukernavn and SessionId with a PasientXxxIds list wrapper, which is null
 * unless assigned.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "StartInboxFerdig", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class StartInboxFerdig : typeCallback {

        [DataMember()]
        public PasientXxxIds PasientXxxIds { get; set; }

    }

}
