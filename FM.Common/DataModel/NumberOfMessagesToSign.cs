/*
 * Holds separate counts of M1 and M5 messages, each starting at zero.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    public class NumberOfMessagesToSign
    {
        [DataMember]
        public int NumberOfM1Messages { get; set; }
        [DataMember]
        public int NumberOfM5Messages { get; set; }
    }
}
