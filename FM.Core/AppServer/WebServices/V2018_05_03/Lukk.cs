/*
 * Contract derived from typeForesporsel that adds no members, so it carries only inherited content
 * under its own contract name.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "Lukk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Lukk : typeForesporsel {

    }

}
