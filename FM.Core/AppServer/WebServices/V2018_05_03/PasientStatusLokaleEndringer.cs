/*
 * Ten non-nullable boolean flags referenced from PasientStatus.LokaleEndringer. Each is always
 * serialized and false by default.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "PasientStatusLokaleEndringer", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class PasientStatusLokaleEndringer {

        /// <summary>
        /// Ordinal ordering puts capitalised names first: EndringMDpakking,
        /// Ikkehandterteforskrivninger, M25oppmerksomhet, then forskrivningskladd, importkladd,
        /// manglerLIBsignering, meldingklartilsignering, negativsvarfraHelfo, negativtsvarfraSLV,
        /// seponeringskladd. Element names are case-sensitive, so renaming a member changes the
        /// contract.
        /// </summary>
        [DataMember()]
        public bool manglerLIBsignering { get; set; }

        [DataMember()]
        public bool importkladd { get; set; }

        [DataMember()]
        public bool negativtsvarfraSLV { get; set; }

        [DataMember()]
        public bool negativsvarfraHelfo { get; set; }

        [DataMember()]
        public bool meldingklartilsignering { get; set; }

        [DataMember()]
        public bool seponeringskladd { get; set; }

        [DataMember()]
        public bool forskrivningskladd { get; set; }

        [DataMember()]
        public bool Ikkehandterteforskrivninger { get; set; }

        [DataMember()]
        public bool EndringMDpakking { get; set; }

        [DataMember()]
        public bool M25oppmerksomhet { get; set; }

    }

}
