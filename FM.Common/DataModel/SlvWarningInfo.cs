using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// A warning from SLV attached to a mailbox item (MailboxItem.SlvWarningInfo): the inbox shows the
    /// heading, the text, the date and a link to the full warning.
    /// </summary>
    [DataContract]
    public class SlvWarningInfo
    {
        [DataMember]
        public string Heading { get; set; }

        [DataMember]
        public string Detail { get; set; }

        [DataMember]
        public string Date { get; set; }

        [DataMember]
        public string Link { get; set; }
    }
}
