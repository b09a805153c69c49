/*
 * Data contract with two optional string members, V and DN.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CS", Namespace="http://www.kith.no/xmlstds")]
    public class CS
{

        /// <summary>
        /// Either string may be null; nothing here requires DN when V is set or the reverse.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V
    {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN
    {
            get; set;
        }
}
}
