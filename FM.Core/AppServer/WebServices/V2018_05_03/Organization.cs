/*
 * Wrapper contract that holds one MsgHead.Organisation under this contract's namespace.
 * Organisasjon uses it for each of its five Organization members.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "Organization", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Organization {

        [DataMember()]
        public MsgHead.Organisation Organisation { get; set; }

    }

}
