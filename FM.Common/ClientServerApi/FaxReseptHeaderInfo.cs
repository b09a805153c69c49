/*
 * Serializable recipient name and fax number, sent with a fax prescription over the client-server
 * contract.
 */
using FM.Common.DataModel;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class FaxReseptHeaderInfo
    {
        [DataMember]
        public string RecipientName { get; set; }
        [DataMember]
        public string RecipientFaxNumer { get; set; }
    }
}
