/*
 * Fault contract for a bad argument; it stores only the given text, in the ErrorMessage it
 * inherits from UnexpectedFault.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class ArgumentFault : UnexpectedFault
    {
        public ArgumentFault(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }
    }
}
