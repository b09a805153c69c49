/*
 * Defines a validation reply contract holding only a success flag.
 */
using System.Runtime.Serialization;

namespace VALMEBEX.Common
{
    [DataContract]
    public class ValidationResponse
    {
        [DataMember]
        public bool Success { get; set; }
    }
}
