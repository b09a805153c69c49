/*
 * Contract derived from typeForesporsel that names one Pasient and a nullable VibDato.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "LesVarerIBruk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesVarerIBruk : typeForesporsel {

        /// <summary>
        /// Nullable, so the date can go out as nil instead of DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> VibDato { get; set; }

        [DataMember()]
        public Pasient Pasient { get; set; }

    }

}
