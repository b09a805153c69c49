/*
 * Data contract with a single double member V.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="REAL", Namespace="http://www.kith.no/xmlstds")]
    public class REAL
{

        /// <summary>
        /// As a plain double, V reads as 0 when absent and is written even when unset.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double V
    {
            get; set;
        }
    }
}
