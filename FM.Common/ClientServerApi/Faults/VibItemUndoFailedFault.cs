/*
 * Empty fault contract; its type alone signals the error, and it carries no data.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class VibItemUndoFailedFault
    {
    }
}
