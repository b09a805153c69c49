/*
 * Holds a postal address with CS codes for Type, County and Country, and free-text StreetAdr,
 * PostalCode, City and Postbox. Its contract namespace differs from CS's, so the children inside
 * each CS member are written in CS's namespace, not in Address's.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Address", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class Address
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Type
        {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetAdr
        {
            get; set;
        }

        /// <summary>
        /// PostalCode is a string, so leading zeros survive; nothing here checks its format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode
        {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City
        {
            get; set;
        }

        /// <summary>
        /// Postbox is separate from StreetAdr, and both may be set, both null, or either one alone.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postbox
        {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS County
        {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Country
        {
            get; set;
        }
    }
}
