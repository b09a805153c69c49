using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    /// <summary>
    /// Not listed as a KnownType on ReseptReport, so it cannot travel inside ReseptPrintQueue.
    /// </summary>
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class SlvReseptReport : HvitReseptPlainReport
    {
    }
}
