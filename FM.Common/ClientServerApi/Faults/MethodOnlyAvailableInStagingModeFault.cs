/*
 * Marker fault with no members of its own; it derives from UnexpectedFault for the shared fields.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class MethodOnlyAvailableInStagingModeFault : UnexpectedFault
    {
    }
}
