/*
 * Contract derived from typeSvar with no members of its own, carrying only inherited content.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivCaveSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class SkrivCaveSvar : typeSvar {

    }

}
