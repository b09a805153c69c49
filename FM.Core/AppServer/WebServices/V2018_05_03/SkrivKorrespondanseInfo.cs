/*
 * Contract derived from typeForesporsel that carries one Pasient and a list of Resept.
 * SkrivPasient carries these same two members along with others.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivKorrespondanseInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class SkrivKorrespondanseInfo : typeForesporsel {

        [DataMember()]
        public Pasient Pasient { get; set; }

        [DataMember()]
        public IList<Resept> Resept { get; set; }

    }

}
