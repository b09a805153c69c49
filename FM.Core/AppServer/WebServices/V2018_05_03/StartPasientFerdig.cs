/*
 * Derives from typeCallback and adds nothing, so it carries only Brukernavn and SessionId.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "StartPasientFerdig", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class StartPasientFerdig : typeCallback {

    }

}
