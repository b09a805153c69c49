/*
 * Contract derived from typeForesporsel that bundles a Pasient with Resept and CAVE lists, a
 * ReseptHistorikk and a nullable SkrivResepterTilVib flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivPasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class SkrivPasient : typeForesporsel {

        [DataMember()]
        public Pasient Pasient { get; set; }

        /// <summary>
        /// Nullable, so an unset value is sent as nil rather than false, and the two stay
        /// distinguishable.
        /// </summary>
        [DataMember()]
        public Nullable<bool> SkrivResepterTilVib { get; set; }

        [DataMember()]
        public IList<Resept> Resept { get; set; }

        [DataMember()]
        public ReseptHistorikk ReseptHistorikk { get; set; }

        [DataMember()]
        public IList<CAVE> CAVE { get; set; }

    }

}
