/*
 * Per-patient record returned in LesPasientStatusSvar. It combines identifiers, last-change fields
 * and two groups of boolean flags, KJEndringer and LokaleEndringer.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "PasientStatus", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class PasientStatus {

        [DataMember()]
        public string PasientXxxId { get; set; }

        /// <summary>
        /// Plain bool, so it is always written and defaults to false, and a reader cannot tell an
        /// unset value from an explicit false.
        /// </summary>
        [DataMember()]
        public bool UkjentPasientXxxId { get; set; }

        /// <summary>
        /// Nullable, so it is written as nil when there is no value.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> SisteOppdatering { get; set; }

        [DataMember()]
        public string SistEndretAv { get; set; }

        [DataMember()]
        public bool KreverOppmerksomhet { get; set; }

        [DataMember()]
        public PasientStatusKJEndringer KJEndringer { get; set; }

        [DataMember()]
        public PasientStatusLokaleEndringer LokaleEndringer { get; set; }

    }

}
