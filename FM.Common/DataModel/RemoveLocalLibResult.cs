/*
 * Serializable result of a remove operation: a success flag and a message, both set once through
 * the constructor.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class RemoveLocalLibResult
    {
        [DataMember]
        public bool Success { get; private set; }
        [DataMember]
        public string Message { get; private set; }
        public RemoveLocalLibResult(bool success, string message)
        {
            Success = success;
            Message = message;
        }
    }
}
