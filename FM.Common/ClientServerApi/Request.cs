/*
 * Describes a call by interface name, method name and parameter list; each parameter's runtime
 * type must be one the serializer can resolve.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class Request
    {
        [DataMember]
        public string InterfaceName { get; set; }

        [DataMember]
        public string MethodName { get; set; }

        [DataMember]
        public IList<object> Parameters { get; set; }
    }
}
