/*
 * Contract derived from typeForesporsel that carries one Pasient, a list of CAVE entries and a
 * nullable ErstatteAlle flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivCave", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class SkrivCave : typeForesporsel {

        [DataMember()]
        public Pasient Pasient { get; set; }

        [DataMember()]
        public IList<CAVE> CAVE { get; set; }

        /// <summary>
        /// Nullable, so leaving it unset sends nil, which is distinct on the wire from an explicit
        /// false.
        /// </summary>
        [DataMember()]
        public Nullable<bool> ErstatteAlle { get; set; }

    }

}
