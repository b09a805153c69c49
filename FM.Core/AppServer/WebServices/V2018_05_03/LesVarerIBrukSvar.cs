/*
 * Contract derived from typeSvar that returns a list of Resept plus one SisteM25 record. That
 * record holds an Id and a nullable Timestamp.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "LesVarerIBrukSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesVarerIBrukSvar : typeSvar {

        [DataMember()]
        public IList<Resept> Resept { get; set; }

        [DataMember()]
        public SisteM25 SisteM25 { get; set; }

    }

}
