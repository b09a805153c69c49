/*
 * Data contract with a single bool member V.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BL", Namespace="http://www.kith.no/xmlstds")]
    public class BL
{

        /// <summary>
        /// Because V is a plain bool, an absent element reads as false, and false is written out
        /// rather than left out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool V
    {
            get; set;
        }
}
}
