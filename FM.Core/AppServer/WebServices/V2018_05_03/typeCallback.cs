/*
 * Base contract for StartCaveFerdig, StartInboxFerdig and StartPasientFerdig, supplying the
 * Brukernavn and SessionId members they inherit.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these property accessors instead of into
    /// them.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "typeCallback", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class typeCallback {

        [DataMember()]
        public string Brukernavn { get; set; }

        [DataMember()]
        public string SessionId { get; set; }

    }

}
