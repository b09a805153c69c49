/*
 * Eight non-nullable boolean flags referenced from PasientStatus.KJEndringer. Each is always
 * serialized and defaults to false.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "PasientStatusKJEndringer", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class PasientStatusKJEndringer {

        /// <summary>
        /// On the wire these appear in ordinal name order: LIBapotek, LIBlege, LIButlevering,
        /// Resept, SvarSLV, SøknadSLV, Tilbakekalling, Utlevering. The ø sorts after every ASCII
        /// letter.
        /// </summary>
        [DataMember()]
        public bool LIButlevering { get; set; }

        [DataMember()]
        public bool LIBapotek { get; set; }

        [DataMember()]
        public bool LIBlege { get; set; }

        [DataMember()]
        public bool SøknadSLV { get; set; }

        [DataMember()]
        public bool Tilbakekalling { get; set; }

        [DataMember()]
        public bool Utlevering { get; set; }

        [DataMember()]
        public bool Resept { get; set; }

        [DataMember()]
        public bool SvarSLV { get; set; }

    }

}
