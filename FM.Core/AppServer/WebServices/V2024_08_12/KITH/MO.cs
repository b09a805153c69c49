/*
 * Data contract with a decimal V and a string U.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MO", Namespace="http://www.kith.no/xmlstds")]
    public class MO
{

        /// <summary>
        /// V is a decimal, unlike the double V in PQ and REAL, so it keeps exact base-10 digits; an
        /// absent V reads as 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal V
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
