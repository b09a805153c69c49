/*
 * Data contract that pairs a string Id with an InnleggelsesTidspunkt. StartCave and StartPasient
 * each carry one.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "Innleggelse", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Innleggelse {

        [DataMember()]
        public string Id { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value serializes as DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public System.DateTime InnleggelsesTidspunkt { get; set; }

    }

}
