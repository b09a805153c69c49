/*
 * Contract derived from typeForesporsel that names two MergePasient values, Primaer and Sekundaer,
 * plus an AnsvarligLegeHprId string.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "SlaSammenPasienter", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class SlaSammenPasienter : typeForesporsel {

        /// <summary>
        /// The roles come only from member names, so swapping the two objects swaps which one is
        /// written as Primaer.
        /// </summary>
        [DataMember()]
        public MergePasient Primaer { get; set; }

        [DataMember()]
        public MergePasient Sekundaer { get; set; }

        [DataMember()]
        public string AnsvarligLegeHprId { get; set; }

    }

}
