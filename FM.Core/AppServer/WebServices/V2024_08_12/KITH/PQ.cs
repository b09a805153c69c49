/*
 * Data contract with a double V and a string U.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PQ", Namespace="http://www.kith.no/xmlstds")]
    public class PQ
{

        /// <summary>
        /// V is a double, unlike MO's decimal V. A missing element reads as 0, and 0 is written out
        /// rather than left out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double V
    {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string U
    {
            get; set;
        }
}
}
