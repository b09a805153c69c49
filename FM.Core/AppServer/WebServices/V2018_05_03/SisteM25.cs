/*
 * Data contract with a string Id and a nullable Timestamp, returned inside LesVarerIBrukSvar.
 * Timestamp goes out as nil when unset.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "SisteM25", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class SisteM25 {

        [DataMember()]
        public string Id { get; set; }

        [DataMember()]
        public Nullable<System.DateTime> Timestamp { get; set; }

    }

}
