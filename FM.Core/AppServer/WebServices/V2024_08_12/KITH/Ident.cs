/*
 * Pairs a string Id with a CV TypeId under the same contract namespace as Address and TeleCom.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ident", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class Ident
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id
        {
            get; set;
        }

        /// <summary>
        /// TypeId is a full CV, so its V, S, DN and OT are sent with every identifier; it is null
        /// when absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV TypeId
        {
            get; set;
        }
    }
}
