/*
 * Fault contract for unimplemented operations; it puts the given text in the inherited
 * ErrorMessage and leaves the other fields unset.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class NotImplementedFault : UnexpectedFault
    {
        public NotImplementedFault(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }
    }
}
