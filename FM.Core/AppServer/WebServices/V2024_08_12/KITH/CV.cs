/*
 * Data contract with four string members, V, S, DN and OT. It repeats CS's V and DN but does not
 * inherit from CS, so a CV cannot be used where a CS is expected.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CV", Namespace="http://www.kith.no/xmlstds")]
    public class CV
{

        /// <summary>
        /// All four are independent strings, so any of them may be null and none is checked against
        /// the others.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V
    {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string S
    {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN
    {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OT
    {
            get; set;
        }
    }
}
