/*
 * Pairs a CS TypeTelecom code with a URL TeleAddress.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TeleCom", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class TeleCom
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS TypeTelecom
        {
            get; set;
        }

        /// <summary>
        /// Both members are reference types, so either may be null when its element is absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL TeleAddress
        {
            get; set;
        }
    }
}
