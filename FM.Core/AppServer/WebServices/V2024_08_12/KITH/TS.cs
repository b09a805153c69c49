/*
 * Data contract with a single string member V.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TS", Namespace="http://www.kith.no/xmlstds")]
    public class TS
{

        /// <summary>
        /// V is kept as text exactly as received; nothing here parses or checks it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V
{
            get; set;
        }
}
}
