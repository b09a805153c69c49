/*
 * Data contract that derives from the empty abstract @base and adds an MT member and a list of
 * strings in Text; TN builds on it.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ED", Namespace="http://www.kith.no/xmlstds")]
    public class ED : @base
{

        [System.Runtime.Serialization.DataMemberAttribute()]
        public EDMT MT
    {
            get; set;
        }

        /// <summary>
        /// Text may be null, empty or hold several strings, and the serializer writes and reads
        /// them in list order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> Text
        {
            get; set;
        }
}
}
