/*
 * Fault contract for database errors with no members of its own; all its data comes from
 * UnexpectedFault.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class DatabaseFault : UnexpectedFault
    {
    }
}
