/*
 * Data contract holding NUM and DENOM as strings.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RTO", Namespace="http://www.kith.no/xmlstds")]
    public class RTO
{

        /// <summary>
        /// Nothing here parses either value into a number; both are kept as text exactly as
        /// received.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NUM
        {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DENOM
    {
            get; set;
        }
}
}
