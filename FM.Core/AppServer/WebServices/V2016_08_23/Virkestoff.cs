/*
 * Declares a serializable data contract under a fixed XML namespace that carries an identifier
 * string and a name string, with no behaviour beyond get and set.
 */
namespace FM.Core.AppServer.WebServices.V2016_08_23
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Virkestoff", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Virkestoff
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffNavn { get; set; }
    }
}
